using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace PICLibV40 {
	/// <summary>
	/// プリンタステータスIFです。
	/// </summary>
	public partial class CPrnStatusIF : IDisposable {
		/// <summary>
		/// ステータスコードの値です。
		/// </summary>
		public enum StatusCodeValue {
			/// <summary>
			/// Values are cast straight from native codes, so codes with no name, such as 14, still
			/// come through as plain numbers.
			/// </summary>
			error = 0,					//!< Error
			self_printing,				//!< Self Printing
			busy,						//!< Busy
			waiting,					//!< Waiting
			ready,						//!< Ready
			cannot_print,				//!< Cannot Print
			ink_drying,					//!< Ink Drying
			cleaning,					//!< Cleaning
			factory,					//!< Factory
			motor_off,					//!< Power Saving Mode
			shutdown,					//!< Printer Shutdown
			wait_init_paper,			//!< Waiting Initialize Paper
			initializing_paper,			//!< Initializing Paper
			ink_changing,				//!< Ink Changing
			/// <summary>
			/// The gap after ink_changing is deliberate: 14 has no name, and 16 to 18 likewise.
			/// </summary>
			initializing = 15, 			//!< Initializing
			stanby = 19,				//!< Standby
			unknown = -1,				//!< 通知されたステータス以外
		};
		/// <summary>
		/// エラーコードの値です。
		/// </summary>
		public enum ErrorCodeValue {
			/// <summary>
			/// Native codes are sparse and not in order, as with 46 placed among the teens; match
			/// by value, never by position.
			/// </summary>
			fatal_error = 0,			//!< ﾌｧﾀｰﾙｴﾗｰ
			interface_error,			//!< インタフェースエラー
			cover_open,					//!< カバーオープン
			rever_free,					//!< 逆送&フリー
			paper_jam,					//!< ペーパージャム
			ink_error,					//!< インクエラー
			no_paper,					//!< ペーパーエンド
			panel_setting,				//!< 操作パネル片付け忘れ
			paper_path_error,			//!< ペーポパスエラー
			paper_path_error2,			//!< ペーポパスエラー2
			paper_size_error,			//!< 用紙サイズエラー
			paper_check_error = 12,		//!< チェックパターン描画部エラー
			paper_feed_error = 14,		//!< 用紙フィードエラー
			mainte_tank2_full = 16,		//!< メンテナンスタンク2フル
			mainte_tank_full = 46,		//!< メンテナンスタンクフル
			dobule_feed = 18,			//!< 重送
			paper_cut_error = 20,		//!< ペーパーカットエラー
			rever_free2 = 21,			//!< 逆送&フリー2
			cleaning_error = 22,		//!< クリーニングエラー
			paper_set_error = 23,		//!< 用紙セットエラー
			paper_set_error2 = 24,		//!< 用紙セットエラー2
			ink_cover_open = 26,		//!< インクカバーオープン
			cartrige_error = 27,		//!< インクカートリッジエラー
			bk_ink_error = 30,			//!< 黒インク交換準備不良
			cutter_cover_open = 31,		//!< カッターカバーオープン
			mainte_tank2_error = 34,	//!< 廃液タンク2エラー
			mainte_tank_error = 45,		//!< 廃液タンクエラー
			command_error = 36,			//!< コマンドエラー
			rear_cover_open = 37,		//!< リアカバーオープン
			ims_gain_error = 38,		//!< IMSGaonエラー
			auto_adjust_error = 39,		//!< 自動調整エラー
			cleaning_error2 = 40,		//!< クリーニングエラー2
			tray_open = 41,				//!< トレイオープン
			mainte_cover_open = 54,		//!< メンテナンスカバーオープン
			ink_cover_error = 59,		//!< インクカバーエラー
			manite_tank_error2 = 60,	//!< 廃液タンクエラー2
			ink_error2 = 61,			//!< インクエラー2
			option_error = 62,			//!< オプションエラー
			/// <summary>
			/// Implicit values continue from the previous member, so option_error2 is 63 and
			/// option_error3 and 4 are 66 and 67.
			/// </summary>
			option_error2,				//!< オプションエラー2
			maitenance_error = 65,		//!< メンテナンスエラー
			option_error3,				//!< オプションエラー3
			option_error4,				//!< オプションエラー4
			memory_error = 72,			//!< メモリエラー
			data_receive_error = 79,	//!< データ受信エラー
			storage_error = 80,			//!< 保管モード時印刷エラー
			tray_eject_error = 106,		//!< トレイ排紙エラー
			no_cutter_error = 107,		//!< カッターが実装されていない時の印刷中断
			roll_cover_open = 108,		//!< ロールカバーオープン
			unknown_error = -1,			//!< 通知されていないエラーコード
		};
		/// <summary>
		/// 警告コードです。
		/// </summary>
		public enum WarningCodeValue {
			/// <summary>
			/// Ink warnings 16 to 26 are numbered in sequence from ink_low01 to ink_low11.
			/// </summary>
			paper_near_end = 0,			//!< 残量わずか
			ink_low01 = 16,				//!< インク01エラー
			ink_low02 = 17,				//!< インク02エラー
			ink_low03 = 18,				//!< インク03エラー
			ink_low04 = 19,				//!< インク04エラー
			ink_low05 = 20,				//!< インク05エラー
			ink_low06 = 21,				//!< インク06エラー
			ink_low07 = 22,				//!< インク07エラー
			ink_low08 = 23,				//!< インク08エラー
			ink_low09 = 24,				//!< インク09エラー
			ink_low10 = 25,				//!< インク10エラー
			ink_low11 = 26,				//!< インク11エラー
			mainte_tank2_near_full = 32,	//!< メンテナンスタンク2ニアフル
			mainte_tank_near_full = 34,		//!< メンテナンスタンクニアフル
			mainte_req = 33,			//!< メンテナンス実行要求
			cutter_mainte = 98,			//!< カッターメンテ実行依頼
			PIS_warning = 160,			//!< PIS警告
			unknown_warn = -1,			//!< 通知されていない警告コード
		};
		unsafe private CPrnStatus* m_pPrnStatus;	//!< CPrnStatusのポインタ
		#region 公開メソッド
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CPrnStatusIF() {
		}
		#endregion
		#region 公開ハンドラ
		/// <summary>
		/// プリンタからステータス情報を取得し、次のステータス情報取得可能時間を更新を要求する公開メソッドです。
		/// 本メソッドはマルチスレッドに対応していません。同一のアプリケーションから重複して使用しないでください。
		/// </summary>
		unsafe public void UpdateStatus() {
			// Not thread-safe: calls must not overlap, since the getters read the state this
			// refreshes.
			pstt_UpdateStatus(m_pPrnStatus);
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// プリンタの状態を取得します。
		/// <seealso cref="StatusCodeValue"/>
		/// </summary>
		unsafe public StatusCodeValue StatusCode { get {return (StatusCodeValue)pstt_GetStatus(m_pPrnStatus);}}
		/// <summary>
		/// プリンタの状態エラーを取得します。
		/// </summary>
		unsafe public ErrorCodeValue ErrorCode { get {return (ErrorCodeValue)pstt_GetErrorWarning(m_pPrnStatus);}}
		/// <summary>
		/// 現在出ている警告数を取得します。
		/// </summary>
		unsafe public int WarningCount { get {return pstt_GetWarningCount(m_pPrnStatus);}}
		/// <summary>
		/// シリアルナンバーを取得します。
		/// </summary>
		unsafe public String SerialNumber { get {return CLIString.ToCLI(pstt_GetSerialNo(m_pPrnStatus));}}
		/// <summary>
		/// プリンタソースセレクトスイッチ状態を取得します。
		/// </summary>
		unsafe public int SourceID { get {return pstt_GetSourceID(m_pPrnStatus);}}
		/// <summary>
		/// プリンタのアクティブロールを取得します。
		/// </summary>
		unsafe public int ActiveRoll { get {return pstt_GetActiveRoll(m_pPrnStatus);}}
		/// <summary>
		/// プリンタのインクセットIDを取得します。
		/// </summary>
		unsafe public int InksetID { get {return pstt_GetInksetID(m_pPrnStatus);}}
		/// <summary>
		/// プリンタのメディアIDを取得します。
		/// </summary>
		unsafe public int MediaID { get {return pstt_GetMediaID(m_pPrnStatus);}}
		/// <summary>
		/// プリンタのメディア2IDを取得します。
		/// </summary>
		unsafe public int MediaID2 { get {return pstt_GetMediaID2(m_pPrnStatus);}}
		/// <summary>
		/// ロール紙の幅を取得します。
		/// </summary>
		unsafe public int PaperWidth { get {return pstt_GetPaperWidth(m_pPrnStatus);}}
		/// <summary>
		/// ロール紙の縦送り方向の幅を取得します。
		/// </summary>
		unsafe public int PaperWidth2 { get {return pstt_GetPaperWidth2(m_pPrnStatus);}}
		/// <summary>
		/// 用紙幅検出結果を取得します。
		/// </summary>
		unsafe public bool PaperWidthDetect {
			[return: MarshalAs(UnmanagedType.U1)]get {
				// Only exactly 1 counts as true; any other value, including 2, reads as false.
				return 1 == pstt_GetPaperWidthDetect(m_pPrnStatus);
			}
		}
		/// <summary>
		/// HDD状態を取得します。
		/// </summary>
		unsafe public bool HddOption {
			[return: MarshalAs(UnmanagedType.U1)]get {
				// As with PaperWidthDetect, only exactly 1 is true.
				return 1 == pstt_GetHDDOption(m_pPrnStatus);
			}
		}
		/// <summary>
		/// インクカートリッジの本数を取得します。
		/// </summary>
		unsafe public int InkCartridgeCount { get {return pstt_GetInkCartridgeCount(m_pPrnStatus);}}
		/// <summary>
		/// CPrnStatusのアドレスを設定します。
		/// </summary>
		unsafe public CPrnStatus* PrnStatus {set{m_pPrnStatus = value;}}
		#endregion
		#region 破棄
		#region 破棄可能リソース本体
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]bool disposing) {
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
