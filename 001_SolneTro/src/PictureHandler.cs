using System.Drawing;
using System.Windows.Forms;
using stdole;

namespace SolneTro
{
	/// <summary>
	/// Derives from AxHost to reach its protected static picture conversion helpers.
	/// </summary>
	internal class PictureHandler : AxHost
	{
		public PictureHandler() : base(string.Empty) { }

		public static IPictureDisp ImageToPictureDisp(Image image)
		{
			try
			{
				return (IPictureDisp)(GetIPictureDispFromPicture(image));
			}
			catch (System.NotImplementedException)
			{
				// The runtime has no ActiveX picture support (Mono): the control gets no image.
				return null;
			}
		}

		public static IPictureDisp IconToPictureDisp(Icon icon)
		{
			return ImageToPictureDisp(icon.ToBitmap());
		}

		public static Image PictureDispToImage(IPictureDisp picture)
		{
			return GetPictureFromIPicture(picture);
		}

	}
}
