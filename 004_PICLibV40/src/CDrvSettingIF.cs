/*
 * Gives managed code typed access to a native driver-setting object. Each property and method
 * passes the stored CDrvSetting pointer, together with its argument, to the matching cdev_
 * function, and returns that function's int result unchanged. The pointer is not created here: the
 * owner of the native object assigns it through the write-only DrvSetting property. Until then
 * every call passes a null pointer. SetToDriver applies the collected settings to the driver, and
 * PrintDialog opens the settings screen against the same object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace PICLibV40 {
	/// <summary>
	/// ドライバ設定IFです。
	/// </summary>
	public partial class CDrvSettingIF : IDisposable {
		/// <summary>
		/// Assigned only through DrvSetting; Dispose below does not release it.
		/// </summary>
		unsafe private CDrvSetting* m_pDrvSetting;		//!< CDrvSettingのポインタ
		#region 公開プロパティ
		/// <summary>
		/// コピー枚数を取得/設定します。
		/// </summary>
		public unsafe int Copies { get { return cdev_GetCopies(m_pDrvSetting);}
			set {cdev_SetCopies(m_pDrvSetting, value);}
		}
		/// <summary>
		/// 印刷方向を取得/設定します。
		/// </summary>
		public unsafe int Orientation { get {return cdev_GetOrientation(m_pDrvSetting);}
			set {cdev_SetOrientation(m_pDrvSetting, value);}
		}
		/// <summary>
		/// プリンタソースIDを取得/設定します。
		/// </summary>
		public unsafe int SourceID { get {return cdev_GetPrinterSourceID(m_pDrvSetting);}
			set {cdev_SetPrinterSourceID(m_pDrvSetting, value);}
		}
		/// <summary>
		/// メディアIDを設定します。
		/// </summary>
		public unsafe int MediaID { set {cdev_SetMediaID(m_pDrvSetting, value);} }
		/// <summary>
		/// 画質IDを取得/設定します。
		/// </summary>
		public unsafe int QualityID { get {return cdev_GetQualityID(m_pDrvSetting);}
			set {cdev_SetQualityID(m_pDrvSetting, value);}
		}
		/// <summary>
		/// カラーIDを取得/設定します。
		/// </summary>
		public unsafe int Color { get {return cdev_GetColor(m_pDrvSetting);}
			set {cdev_SetColor(m_pDrvSetting, value);}
		}
		/// <summary>
		/// カラーマッチング方法(拡張)IDを取得/設定します。
		/// </summary>
		public unsafe int ColorManagementEx { get {return cdev_GetColorManagementEx(m_pDrvSetting);}
			set {cdev_SetColorManagementEx(m_pDrvSetting, value);}
		}
		/// <summary>
		/// 用紙サイズIDを取得/設定します。
		/// </summary>
		public unsafe int PageSizeID { get {return cdev_GetPageSizeID(m_pDrvSetting);}
			set {cdev_SetPageSizeID(m_pDrvSetting, value);}
		}
		/// <summary>
		/// 任意サイズ用紙を設定します。
		/// </summary>
		/// <param name="in_lWidth">幅(mm)</param>
		/// <param name="in_lHeight">高さ(mm)</param>
		public unsafe int SetPageSize(int in_lHeight, int in_lWidth) {
			// Height is passed before width, matching this method's parameter order rather than
			// the order of its param tags.
			return cdev_SetPageSizeMM(m_pDrvSetting, in_lHeight, in_lWidth);
		}
		/// <summary>
		/// 余白なしを設定します。
		/// </summary>
		/// <param name="in_bNoMargin">余白なし=true、余白あり=false</param>
		/// <param name="in_lTrim">余白トリム量(mm)</param>
		public unsafe int SetNoMargin([MarshalAs(UnmanagedType.U1)] bool in_bNoMargin, int in_lTrim) {
			// The native call takes an int flag, so true becomes 1 and false 0; the trim amount is
			// forwarded as given.
			return cdev_SetNoMarginEx(m_pDrvSetting, in_bNoMargin ? 1 : 0, in_lTrim);
		}
		/// <summary>
		/// オートカットを取得/設定します。
		/// </summary>
		public unsafe int AutoCut { get {return cdev_GetAutoCut(m_pDrvSetting);}
			set {cdev_SetAutoCut(m_pDrvSetting, value);}
		}
		/// <summary>
		/// 拡大／縮小を行うかどうかを設定します。
		/// </summary>
		/// <param name="in_lFitType">0=しない、1、原寸。2にすると、サイズを指定できる</param>
		/// <param name="in_lSizeID">サイズ</param>
		public unsafe int SetReduceEnlarge(int in_lFitType, int in_lSizeID) {
			// Both values are forwarded without any range check on this side.
			return cdev_SetReduceEnlarge(m_pDrvSetting, in_lFitType, in_lSizeID);
		}
		/// <summary>
		/// 用紙幅の自動回転を行うかどうかを設定します(パネルのみ)。
		/// </summary>
		public unsafe bool AutoRotate {
			[param: MarshalAs(UnmanagedType.U1)]set {
				// Unlike SetNoMargin, this flag encodes true as 2 and false as 1, so 0 is never
				// sent; the property is write-only, so the state cannot be read back through this
				// class.
				cdev_SetRotate(m_pDrvSetting, value ? 0x2 : 0x1);
			}
		}
		/// <summary>
		/// ロール幅IDを設定します。
		/// </summary>
		public unsafe int RollSizeID { set {cdev_SetRollSizeID(m_pDrvSetting, value);} }
		/// <summary>
		/// 印刷前プレビュー表示を行うかどうかを設定します。
		/// </summary>
		public unsafe bool Preview {
			[param: MarshalAs(UnmanagedType.U1)]set {
				// Same 2/1 encoding as AutoRotate: true sends 2, false sends 1.
				cdev_SetPreview(m_pDrvSetting, value ? 0x2 : 0x1);
			}
		}
		/// <summary>
		/// HDDオプション取得/設定します。
		/// </summary>
		public unsafe int HDDOption {
			get {return cdev_GetHDDOption(m_pDrvSetting);}
			set {cdev_SetHDDOption(m_pDrvSetting, value);}
		}
		/// <summary>
		/// ユーザ定義サイズを削除します。
		/// </summary>
		/// <param name="in_lID">削除したいユーザー定義用紙のID</param>
		/// <returns>0=成功、その他=失敗</returns>
		public unsafe int RemoveUserDefinedPaperSize(int in_lID) {
			return cdev_RemoveUserDefinedPaperSize(m_pDrvSetting, in_lID);
		}
		/// <summary>
		/// ドライバに書式を適用します。
		/// </summary>
		public unsafe int SetToDriver() {
			// Call after the setters whose values should reach the driver; the native result code
			// is returned as is.
			return cdev_DrvSettingApply(m_pDrvSetting);
		}
		/// <summary>
		/// 印刷設定画面を開きます。
		/// </summary>
		public unsafe int PrintDialog() {
			return cdev_PrintDialog(m_pDrvSetting);
		}
		/// <summary>
		/// CDrvSettingのポインタを設定します。
		/// </summary>
		public unsafe CDrvSetting* DrvSetting {
			set {
				// Overwrites the previous pointer without releasing it; every later call targets
				// the new object.
				m_pDrvSetting = value;
			}
		}
		#endregion
		#region 公開メソッド
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CDrvSettingIF() {
		}
		#endregion
		#region 破棄
		#region 破棄可能リソース本体
		/// <summary>
		/// The attribute lets this method catch corrupted-state exceptions such as access
		/// violations; the body is empty, so disposing releases nothing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]bool disposing) {
		}
		#endregion
		#region 破棄可能インターフェース
		public void Dispose() {
			// Dispose(true) does no work here; SuppressFinalize keeps the usual dispose sequence.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#endregion
	}
}
