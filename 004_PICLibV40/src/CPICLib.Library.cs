/*
 * Creates the native print manager and hands its setting, spec and status pointers to the three
 * wrappers. It also opens printers and reads device IDs.
 */
using System;
using System.Runtime.InteropServices;

namespace PICLibV40 {
	public partial class CPICLib {
		#region 公開メソッド
		/// <summary>
		/// ライブラリを初期化します。印刷管理クラスを作成し、各IFにポインタを渡します。
		/// </summary>
		unsafe public void InitializeLibrary() {
			m_pPicMng             = pic_Create();	// 印刷管理クラス
			m_hDrvSettingIF       = new CDrvSettingIF();
			// The pointers are read from the manager's own fields right after pic_Create. Setting
			// DrvSpec also builds the spec lists.
			m_hDrvSettingIF.DrvSetting = m_pPicMng->pDrvSetting;
			m_hDrvSpecIF          = new CDrvSpecIF();
			m_hDrvSpecIF.DrvSpec  = m_pPicMng->pDrvSpec;
			m_hPrnStatusIF        = new CPrnStatusIF();
			m_hPrnStatusIF.PrnStatus = m_pPicMng->pPrnStatus;
		}
		/// <summary>
		/// 指定プリンタを開きます。スペック一覧はNotifyで更新されます。
		/// </summary>
		/// <param name="in_PrinterName">プリンタ名</param>
		/// <returns>成功時はtrue、未対応・旧ドライバなどの失敗時はfalse</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Init(string in_PrinterName) {
			bool val;
			fixed (char* name = in_PrinterName) {
				// Native zero means the driver opened the printer.
				val = 0 == pic_Open(m_pPicMng, name);
			}
			// Notify runs whether or not the open succeeded, so the spec lists are rebuilt either
			// way.
			m_hDrvSpecIF.Notify();
			return val;
		}
		/// <summary>
		/// 指定プリンタのデバイスIDを取得します。
		/// </summary>
		/// <param name="in_PrinterName">プリンタ名</param>
		/// <returns>デバイスID。不明なときは""</returns>
		unsafe public String GetDeviceID(string in_PrinterName) {
			char* id = stackalloc char[256];
			fixed (char* name = in_PrinterName) {
				// The 256-char stack buffer is only read when the call returns 0.
				if (0 != pic_GetDeviceID(name, id, 256)) {return "";}
			}
			return CLIString.ToCLI(id);
		}
		#endregion
	}
}
