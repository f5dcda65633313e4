using System;

namespace PICLib
{
	public partial class CPICLib : IDisposable
	{
		private unsafe CPicMng* m_pPicMng;

		private CDrvSettingIF m_hDrvSettingIF;

		private CDrvSpecIF m_hDrvSpecIF;

		private CPrnStatusIF m_hPrnStatusIF;

		/// <summary>
		/// All handles start null; the wrappers returned by the properties stay null until set
		/// elsewhere.
		/// </summary>
		public unsafe CPICLib()
		{
			this.m_pPicMng = null;
			this.m_hDrvSettingIF = null;
			this.m_hDrvSpecIF = null;
			this.m_hPrnStatusIF = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Destruct();
			}
			else
			{
				DestructorImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Destruct()
		{
			DestructorImpl();
		}

		public unsafe bool BeginPrint(IntPtr hWnd)
		{
			bool result = false;
			// The window handle is narrowed to 32 bits. A native 0 means success.
			if (NativeMethods.BeginPrint(this.m_pPicMng, hWnd.ToInt32()) == 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Success is reported only when the native call returns 0.
		/// </summary>
		public unsafe bool EndPrint()
		{
			bool result = false;
			if (NativeMethods.EndPrint(this.m_pPicMng) == 0)
			{
				result = true;
			}
			return result;
		}

		public CDrvSettingIF DrvSettingIF
		{
			get
			{
				CDrvSettingIF result = this.m_hDrvSettingIF;
				return result;
			}
		}

		public CDrvSpecIF DrvSpecIF
		{
			get
			{
				CDrvSpecIF result = this.m_hDrvSpecIF;
				return result;
			}
		}

		public CPrnStatusIF PrnStatusIF
		{
			get
			{
				CPrnStatusIF result = this.m_hPrnStatusIF;
				return result;
			}
		}
	}
}
