/*
 * Top-level object that holds a native manager pointer plus the setting, spec and status wrappers,
 * and hands the wrappers out through read-only properties. BeginPrint and EndPrint pass the
 * manager pointer to native calls and report success when the call returns 0.
 */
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
		/// All handles start null; the wrappers returned by the properties stay null until
		/// InitializeLibrary runs.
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
			// The window handle is converted with ToInt32 before the call, so its value must fit
			// in 32 bits.
			return NativeMethods.BeginPrint(this.m_pPicMng, hWnd.ToInt32()) == 0;
		}

		public unsafe bool EndPrint()
		{
			return NativeMethods.EndPrint(this.m_pPicMng) == 0;
		}

		public CDrvSettingIF DrvSettingIF
		{
			get
			{
				return this.m_hDrvSettingIF;
			}
		}

		public CDrvSpecIF DrvSpecIF
		{
			get
			{
				return this.m_hDrvSpecIF;
			}
		}

		public CPrnStatusIF PrnStatusIF
		{
			get
			{
				return this.m_hPrnStatusIF;
			}
		}
	}
}
