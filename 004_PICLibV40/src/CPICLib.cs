using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace PICLibV40 {
	/// <summary>
	/// PICLibです。
	/// </summary>
	public partial class CPICLib : IDisposable {
		/// <summary>
		/// Every field starts null in the constructor; InitializeLibrary sets them.
		/// </summary>
		unsafe private CPicMng* m_pPicMng;	//!< CPicMngのポインタ
		private CDrvSettingIF m_hDrvSettingIF;	//!< ドライバ設定IF
		private CDrvSpecIF m_hDrvSpecIF;		//!< ドライバスペックIF
		private CPrnStatusIF m_hPrnStatusIF;	//!< プリンタステータスIF
		#region 公開メソッド
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public unsafe CPICLib() {
			m_pPicMng             = null;	// 印刷管理クラス
			m_hDrvSettingIF       = null;	// ドライバ設定IFクラス
			m_hDrvSpecIF          = null;	// ドライバスペックIFクラス
			m_hPrnStatusIF        = null;	// プリンタステータスIFクラス
		}
		#endregion
		#region 公開ハンドラ
		/// <summary>
		/// 印刷開始を要求する公開メソッドです。
		/// </summary>
		/// <param name="hWnd">ウィンドウ</param>
		/// <returns>成功時はtrue、失敗時はfalse</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool BeginPrint(IntPtr hWnd) {
			// Native zero means success. ToInt32 throws on a 64-bit process if the handle does not
			// fit in 32 bits.
			return 0 == pic_BeginPrint(m_pPicMng, hWnd.ToInt32());
		}
		/// <summary>
		/// 印刷終了を要求する公開メソッドです。
		/// </summary>
		/// <returns>成功時はtrue、失敗時はfalse</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool EndPrint() {
			// A zero return from the native call means success.
			return 0 == pic_EndPrint(m_pPicMng);
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// ドライバ設定IFを取得します。
		/// </summary>
		public CDrvSettingIF DrvSettingIF { get {return m_hDrvSettingIF;}}
		/// <summary>
		/// ドライバスペックIFを取得します。
		/// </summary>
		public CDrvSpecIF DrvSpecIF { get {return m_hDrvSpecIF;}}
		/// <summary>
		/// プリンタステースIFを取得します。
		/// </summary>
		public CPrnStatusIF PrnStatusIF { get {return m_hPrnStatusIF;}}
		#endregion
		#region 破棄
		#region 破棄可能リソース本体
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]bool disposing) {
			// Explicit disposal and finalization release alike.
			dest_Close();
		}
		#endregion
		#region 破棄可能インターフェース
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#endregion
	}
}
