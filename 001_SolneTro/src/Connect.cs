/*
 * Serves as the COM entry point that Office loads: it creates the application wrapper and control
 * manager on connection and answers the ribbon callbacks named in the customUI XML. Setup is
 * deferred to InitializeAddin, which can be reached from OnConnection (when not loaded at
 * startup), from OnStartupComplete and from RibbonCallback_OnLoad. Two flags make it run to
 * completion at most once and stop it for good once the environment check fails. For ribbon hosts,
 * the manager's Initialize returns false until OnLoad has saved the ribbon, so an earlier call
 * leaves the add-in uninitialized and the OnLoad call finishes the work. The get* callbacks read
 * the RibbonManager's item dictionary by control.Id, and fall back to an empty string, false or
 * null when the manager is not a RibbonManager, the dictionary does not exist yet, or the id is
 * unknown.
 */
using System;
using System.Runtime.InteropServices;
using Extensibility;
using SolneTro.Properties;

namespace SolneTro
{
	/// <summary>アドインのメインクラス（Office 2003 のツールバーと 2007 以降のリボン）。</summary>
	[GuidAttribute("18E1A4C8-C686-4239-ADEF-8710EF35001D"),
	ProgId("SolneTro.Connect")]
	public class Connect:
		Microsoft.Office.Core.IRibbonExtensibility,
		IDTExtensibility2
	{
		//--------------------------------------------------
		//	メンバ変数
		//--------------------------------------------------
		private CommandBarManager m_CommandBarManager = null;	// コマンドバー

		//--------------------------------------------------
		//	コールバック
		//--------------------------------------------------

		#region IRibbonExtensibility メンバ

		#region リボン作成

		/// <summary>リボンのコールバック：customUI の XML を返す。
		/// ※それぞれのメソッドの引数はRibbon.xmlへ登録した内容と、リボンインタフェースがコールバック関数へ返す値によって決まる。
		/// ※ 詳しくは、Officeドキュメントの「RibbonCallOut.html」参照。</summary>
		public string GetCustomUI(string RibbonID) 
		{
			// メモ：Ribbon.xmlの<customUI>タグのなかにonLoad="RibbonCallback_OnLoad"と書いている。
			return Resources.Ribbon;
		}
		
		/// <summary>リボンのコールバック：リボンオブジェクトを保存し、アドインを初期化する。</summary>
		public void RibbonCallback_OnLoad(Microsoft.Office.Core.IRibbonUI ribbon)
		{
			// ユーザーインターフェイスを初期化
			if (m_CommandBarManager is RibbonManager)
			{
				((RibbonManager)m_CommandBarManager).SaveRibbonInstance(ribbon);
				// The ribbon must be saved first, because RibbonManager.Initialize refuses to
				// build controls while it has no ribbon.
				InitializeAddin();
			}
		}
		#endregion

		#region カスタムコントロールグループ
		
		/// <summary>リボンのコールバック：コントロールのラベルを返す。</summary>
		public string RibbonCallback_GetLabel(Microsoft.Office.Core.IRibbonControl control)
		{
			// Stays empty when the lookup fails, for example when Office asks for labels before
			// InitializeAddin has built the dictionary.
			string Label = "";

			// 表示項目を作成
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null && ((RibbonManager)m_CommandBarManager).RibbonItems.ContainsKey(control.Id))
			{
				Label = ((RibbonManager)m_CommandBarManager).RibbonItems[control.Id].Label;
			}

			return Label;
		}

		/// <summary>リボンのコールバック：コントロールのツールチップを返す。</summary>
		public string RibbonCallback_GetSupertip(Microsoft.Office.Core.IRibbonControl control)
		{
			string Supertip = "";

			// 表示項目を作成（スーパーヒントを使う設定ではないが、ヒントを表示するのに使用）
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null && ((RibbonManager)m_CommandBarManager).RibbonItems.ContainsKey(control.Id))
			{
				Supertip = ((RibbonManager)m_CommandBarManager).RibbonItems[control.Id].TooltipText;
			}

			return Supertip;
		}

		/// <summary>リボンのコールバック：コントロールを表示するかを返す。</summary>
		public bool RibbonCallback_GetVisible(Microsoft.Office.Core.IRibbonControl control)
		{
			// Defaults to false, so a control id with no matching item is reported as hidden.
			bool Visible = false;

			// コントロールが存在したら（存在した場合、表示するすることを前提としている）
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null && ((RibbonManager)m_CommandBarManager).RibbonItems.ContainsKey(control.Id))
			{
				Visible = ((RibbonManager)m_CommandBarManager).RibbonItems[control.Id].Visible;
			}

			return Visible;
		}

		/// <summary>リボンのコールバック：コントロールが有効かを返す。</summary>
		public bool RibbonCallback_GetEnabled(Microsoft.Office.Core.IRibbonControl control)
		{
			// Likewise, a control id with no matching item is reported as disabled.
			bool Enabled = false;

			// コントロールが存在したら（存在した場合、表示するすることを前提としている）
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null && ((RibbonManager)m_CommandBarManager).RibbonItems.ContainsKey(control.Id))
			{
				Enabled = ((RibbonManager)m_CommandBarManager).RibbonItems[control.Id].Enabled;
			}

			return Enabled;
		}
		
		#endregion

		#region カスタムコントロール上ボタン
		
		/// <summary>リボンのコールバック：クリックされたボタンの処理を実行する。</summary>
		public void RibbonCallback_OnButtonAction(Microsoft.Office.Core.IRibbonControl control)
		{
			// ボタン類が選択されたら実際のボタンを取得
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null && ((RibbonManager)m_CommandBarManager).RibbonItems.ContainsKey(control.Id))
			{
				// Only button items act on a click; any other item kind fails the cast and the
				// click is ignored.
				RibbonButtonItem ButtonItem = ((RibbonManager)m_CommandBarManager).RibbonItems[control.Id] as RibbonButtonItem;
				if (ButtonItem != null)
					ButtonItem.OnActionButton();
			}
		}

		/// <summary>リボンのコールバック：ボタンまたはメニューの画像を返す。</summary>
		public stdole.IPictureDisp RibbonCallback_GetImage(Microsoft.Office.Core.IRibbonControl control)
		{
			stdole.IPictureDisp Image = null;

			// ボタン類の画像を作成
			if (m_CommandBarManager is RibbonManager && ((RibbonManager)m_CommandBarManager).RibbonItems != null)
			{
				System.Collections.Generic.Dictionary<string, RibbonControlBase> dic =
					((RibbonManager)m_CommandBarManager).RibbonItems;
				if (dic.ContainsKey(control.Id))
				{
					// Only buttons and popup menus carry images; tabs, groups and any other kind
					// get null.
					if (dic[control.Id] is RibbonButtonItem)
						Image = ((RibbonButtonItem)dic[control.Id]).Image;
					else if (dic[control.Id] is RibbonPopupMenu)
						Image = ((RibbonPopupMenu)dic[control.Id]).Image;
				}
			}

			return Image;
		}
		#endregion
		
		#endregion

		#region IDTExtensibility2 メンバ

		/// <summary>アドインの読み込み時の処理：Officeアプリケーションとコマンドバー管理オブジェクトを作成する。</summary>
		public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
		{
			// Language setup runs before anything else and outside the try, so it happens even
			// when the host turns out to be unsupported.
			PlugInCommon.InitPlugInLanguage();

			try
			{
				// Officeアプリケーションオブジェクト作成
				OfficeApp App = OfficeFactory.CreateOfficeAppObject(application);
				// A host that is not a supported Office application gets no command bar, and every
				// later callback finds m_CommandBarManager null.
				if (App == null)
					// Officeアプリケーションでない場合
					return;

				// A null manager leaves the add-in without controls in the same way as an
				// unsupported host.
				m_CommandBarManager = OfficeFactory.CreateCommandBarObject(App);
				if (m_CommandBarManager == null)
					// コマンドバー管理オブジェクトを作成できない場合
					return;
				
				// 起動時以外で接続された場合はここでアドインを初期化
				if (connectMode != Extensibility.ext_ConnectMode.ext_cm_Startup)
					InitializeAddin();
			}
			catch
			{
				// エラー文を表示（継続できないので、アドインを終了）
				PlugInCommon.DispUnknownError(1);
			}
		}
		
		/// <summary>アドインのアンロード時の処理：コントロールを終了し、共有のデータ管理を破棄する。</summary>
		public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref Array custom)
		{
			// UnInitialize releases the OfficeApp through the manager; clearing the field makes
			// later callbacks fall back to their defaults.
			if (m_CommandBarManager != null)
			{
				m_CommandBarManager.UnInitialize();
				m_CommandBarManager = null;
			}
			
			// The data-manager singleton is disposed whether or not a manager was ever created.
			if (PlugInDataManager.SingletonPlugInDataManager != null)
				PlugInDataManager.SingletonPlugInDataManager.Dispose();
		}
		
		/// <summary>
		/// 自動更新を受信したときの処理
		/// </summary>
		public void OnAddInsUpdate(ref Array custom)
		{
		}
		
		/// <summary>Officeアプリケーションの起動完了時の処理。</summary>
		public void OnStartupComplete(ref Array custom)
		{
			// メモ：アドイン初期化処理はここに移動します。
			// 理由　OnStartupComplete イベントは Office アプリケーションのユーザー　インターフェイスが完全に読み込まれた
			//		 後に発生する。そのため、Office製品の起動完了でイベントがリボンに伝搬されている。
			//		 on connectionは"addinを起動した時点で起こるイベント"のため、このイベントで起動するとリボン処理がOfficeに反映されないことがある
			//		 それを修正する
			InitializeAddin();
		}
		
		/// <summary>Officeアプリケーションの終了開始時の処理。</summary>
		public void OnBeginShutdown(ref Array custom)
		{
		}
		#endregion

		//--------------------------------------------------
		//	その他のメソッド
		//--------------------------------------------------
		private bool m_bInitializeAddin = false;	// アドイン初期化済みか
		/// <summary>
		/// Once set, InitializeAddin returns at once on every later call, so a failed environment
		/// check is never retried while this instance lives.
		/// </summary>
		private bool m_bInvalidEnvironment = false;	// 使用環境が無効と判定されたか

		/// <summary>アドイン初期化処理。</summary>
		private void InitializeAddin()
		{
			// 使用環境が無効ならば終了
			if (m_bInvalidEnvironment)
				return;

			// 未初期化で、コマンドバー管理オブジェクトがある場合に実行
			if (m_bInitializeAddin == false && m_CommandBarManager != null)
			{
				// 待機カーソルに変更
				System.Windows.Forms.Cursor OldCursor =
					System.Windows.Forms.Cursor.Current;// Saving the Original Cursor
				// Every early return below restores this saved cursor before leaving.
				System.Windows.Forms.Cursor.Current =
					System.Windows.Forms.Cursors.WaitCursor;

				// データ管理を初期化
				if (!PlugInDataManager.SingletonPlugInDataManager.Initialize())
				{
					// エラー文を表示（継続できないので、アドインを終了）
					PlugInCommon.DispUnknownError(2);
					// A failed data-manager initialization sets neither flag, so the next trigger
					// runs the whole sequence again.
					System.Windows.Forms.Cursor.Current = OldCursor;
					return;
				}

				// 環境設定ファイルから環境データを読み込む
				EnvironmentManager.ReadEnvironment();
				// Copies the auto-rotate setting read from the environment file into the shared
				// data manager.
				PlugInDataManager.SingletonPlugInDataManager.AutoRotate = EnvironmentManager.AutoRotate;

				// プリンタリストを作成
				PlugInDataManager.SingletonPlugInDataManager.CreateSupportPrinterList();

				// プリンタリストが空だったら、PIC→レジストリを行う必要がある
				if (PlugInDataManager.SingletonPlugInDataManager.PlugInSupportPrinters.Count == 0)
					PlugInDataManager.SingletonPlugInDataManager.CheckPicVersion();

				// 使用環境を確認
				if (!PlugInCommon.CheckEnvironment(
					PlugInDataManager.SingletonPlugInDataManager.PlugInSupportPrinters))
				{
					// Reached when CheckEnvironment rejects the supported-printer list, which may
					// still be empty after the version check above.
					m_bInvalidEnvironment = true;
					System.Windows.Forms.Cursor.Current = OldCursor;
					return;
				}

				// メニュー／ツールバーを作成
				if (m_CommandBarManager.Initialize())
				{
					// Only a successful manager Initialize marks the add-in as done; for a ribbon
					// host called before OnLoad it returns false, and this flag stays unset so a
					// later trigger can retry.
					m_bInitializeAddin = true;
				}

				System.Windows.Forms.Cursor.Current = OldCursor;// Reply the Original Cursor
			}
		}
	}
}
