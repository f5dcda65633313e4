using System;

namespace PICLib
{
	public partial class CDrvSettingIF
	{
		/// <summary>
		/// Registers a user-defined paper size (0.1 mm) under a name; 0 on success, with its ID.
		/// </summary>
		public unsafe int RegisterUserDefinedPaperSize(string in_PaperSizeName, int in_lHeight, int in_lWidth, out int out_lID)
		{
			int result = 0;
			int lID = 0;
			fixed (char* name = in_PaperSizeName)
			{
				result = Module1.SettingAddUserPaper(this.m_pDrvSetting, name, in_lHeight, in_lWidth, &lID);
			}
			out_lID = lID;
			return result;
		}
	}
}
