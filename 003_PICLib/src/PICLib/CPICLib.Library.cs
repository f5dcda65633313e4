using System;
using System.Runtime.InteropServices;

namespace PICLib
{
	public partial class CPICLib
	{
		/// <summary>
		/// Creates the native print manager and hands its settings, spec and status to the three
		/// wrappers. The parts come from the manager's constructor: Module1.MngGetDrvSetting and
		/// MngGetPrnStatus read 32-bit pointer slots (+16, +24) that the neighbouring pointers
		/// overlap in a 64-bit process.
		/// </summary>
		public unsafe void InitializeLibrary()
		{
			CDrvSetting* pDrvSetting = null;
			CDrvSpec* pDrvSpec = null;
			CPrnStatus* pPrnStatus = null;
			this.m_pPicMng = NativeMethods.NewPicMng(&pDrvSetting, &pDrvSpec, &pPrnStatus);
			this.m_hDrvSettingIF = new CDrvSettingIF();
			this.m_hDrvSettingIF.DrvSetting = pDrvSetting;
			this.m_hDrvSpecIF = new CDrvSpecIF();
			this.m_hDrvSpecIF.DrvSpec = pDrvSpec;
			this.m_hPrnStatusIF = new CPrnStatusIF();
			this.m_hPrnStatusIF.PrnStatus = pPrnStatus;
		}

		/// <summary>
		/// Opens the printer and reads its settings and spec; the spec lists are rebuilt either
		/// way. False when the printer is unknown, not this driver's or its driver is too old.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Init(string in_PrinterName)
		{
			bool result = false;
			fixed (char* name = in_PrinterName)
			{
				if (Module1.MngInitialize(this.m_pPicMng, name) == 0)
				{
					result = true;
				}
			}
			this.m_hDrvSpecIF.Notify();
			return result;
		}

		/// <summary>
		/// The printer's device ID, or "" when the driver does not know the printer.
		/// </summary>
		public unsafe string GetDeviceID(string in_PrinterName)
		{
			char* id = stackalloc char[256];
			fixed (char* name = in_PrinterName)
			{
				if (NativeMethods.GetDeviceID(name, id, 256) != 0)
				{
					return "";
				}
			}
			return CLIString.ToCLI(id);
		}

		private unsafe void DestructorImpl()
		{
			if (this.m_pPicMng != null)
			{
				NativeMethods.DeletePicMng(this.m_pPicMng);
				this.m_pPicMng = null;
			}
		}
	}
}
