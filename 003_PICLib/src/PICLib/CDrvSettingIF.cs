/*
 * Wraps a native driver-setting object in managed properties and methods. Each one passes the
 * stored pointer to a Module1 or NativeMethods call and forwards or returns that call's int
 * result. The pointer is only ever set through the DrvSetting setter, and every other member reads
 * it directly, so DrvSetting must be assigned first. Disposal follows the standard pattern but has
 * nothing to release here.
 */
using System;

namespace PICLib
{
	public partial class CDrvSettingIF : IDisposable
	{
		/// <summary>
		/// Not owned by this object: it is only assigned through DrvSetting, and Dispose never
		/// frees it.
		/// </summary>
		private unsafe CDrvSetting* m_pDrvSetting;

		public CDrvSettingIF()
		{
		}

		/// <summary>
		/// Both branches end in DestructorImpl, which is empty, so the disposing flag changes
		/// nothing.
		/// </summary>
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
			// There is no finalizer; the call only follows the standard Dispose pattern.
			GC.SuppressFinalize(this);
		}

		private void Destruct()
		{
			DestructorImpl();
		}

		private void DestructorImpl()
		{
		}

		public unsafe int Copies
		{
			get
			{
				return Module1.SettingGetCopies(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetCopies(this.m_pDrvSetting, value);
			}
		}

		public unsafe int Orientation
		{
			get
			{
				return Module1.SettingGetOrientation(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetOrientation(this.m_pDrvSetting, value);
			}
		}

		public unsafe int SourceID
		{
			get
			{
				return Module1.SettingGetSource(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetSource(this.m_pDrvSetting, value);
			}
		}

		/// <summary>
		/// Write-only and routed through NativeMethods rather than Module1, so there is no getter
		/// to read the value back.
		/// </summary>
		public unsafe int MediaID
		{
			set
			{
				NativeMethods.SetMediaID(this.m_pDrvSetting, value);
			}
		}

		public unsafe int QualityID
		{
			get
			{
				return Module1.SettingGetQuality(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetQuality(this.m_pDrvSetting, value);
			}
		}

		public unsafe int Color
		{
			get
			{
				return Module1.SettingGetColor(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetColor(this.m_pDrvSetting, value);
			}
		}

		public unsafe int ColorManagementEx
		{
			get
			{
				return Module1.SettingGetColorManagementEx(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetColorManagementEx(this.m_pDrvSetting, value);
			}
		}

		public unsafe int PageSizeID
		{
			get
			{
				return Module1.SettingGetPaperSize(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetPaperSize(this.m_pDrvSetting, value);
			}
		}

		/// <summary>
		/// Passes height before width to the native overload, so callers must keep that order. The
		/// native result is returned unchanged.
		/// </summary>
		public unsafe int SetPageSize(int in_lHeight, int in_lWidth)
		{
			return Module1.SettingSetPaperSize(this.m_pDrvSetting, in_lHeight, in_lWidth);
		}

		/// <summary>
		/// The bool is sent as 1 for true and 0 for false, and in_lTrim is forwarded as is.
		/// </summary>
		public unsafe int SetNoMargin(bool in_bNoMargin, int in_lTrim)
		{
			int noMargin = in_bNoMargin ? 1 : 0;
			return Module1.SettingSetNoMargin(this.m_pDrvSetting, noMargin, in_lTrim);
		}

		public unsafe int AutoCut
		{
			get
			{
				return Module1.SettingGetAutoCut(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetAutoCut(this.m_pDrvSetting, value);
			}
		}

		public unsafe int SetReduceEnlarge(int in_lFitType, int in_lSizeID)
		{
			return NativeMethods.SetReduceEnlarge(this.m_pDrvSetting, in_lFitType, in_lSizeID);
		}

		/// <summary>
		/// Write-only: the native call gets 2 for true and 1 for false, not the 1 and 0 used by
		/// SetNoMargin.
		/// </summary>
		public unsafe bool AutoRotate
		{
			set
			{
				int v = 2;
				if (!value)
				{
					v = 1;
				}
				NativeMethods.SetAutoRotate(this.m_pDrvSetting, v);
			}
		}

		public unsafe int RollSizeID
		{
			set
			{
				NativeMethods.SetRollSizeID(this.m_pDrvSetting, value);
			}
		}

		/// <summary>
		/// Uses the same encoding as AutoRotate: true sends 2 and false sends 1.
		/// </summary>
		public unsafe bool Preview
		{
			set
			{
				int v = 2;
				if (!value)
				{
					v = 1;
				}
				NativeMethods.SetPreview(this.m_pDrvSetting, v);
			}
		}

		public unsafe int HDDOption
		{
			get
			{
				return Module1.SettingGetHddOption(this.m_pDrvSetting);
			}
			set
			{
				Module1.SettingSetHddOption(this.m_pDrvSetting, value);
			}
		}

		public unsafe int RemoveUserDefinedPaperSize(int in_lID)
		{
			return Module1.SettingDeleteUserPaper(this.m_pDrvSetting, in_lID);
		}

		/// <summary>
		/// Returns the native update call's int result as is, leaving it to the caller to decide
		/// what counts as success.
		/// </summary>
		public unsafe int SetToDriver()
		{
			return Module1.SettingUpdate(this.m_pDrvSetting);
		}

		public unsafe int PrintDialog()
		{
			return NativeMethods.PrintDialog(this.m_pDrvSetting);
		}

		/// <summary>
		/// Write-only: assigning it points every member of this object at a different native
		/// object.
		/// </summary>
		public unsafe CDrvSetting* DrvSetting
		{
			set
			{
				this.m_pDrvSetting = value;
			}
		}
	}
}
