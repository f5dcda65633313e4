/*
 * Defines the shared setup and click handling for the add-in's print, new-paper, settings, help
 * and version controls. Each concrete manager supplies the control objects, images and click
 * wiring through the abstract methods. A subclass's Initialize calls the base Initialize, which
 * initializes the wrapped OfficeApp, and then calls InitializeCommonComponent. That method asks
 * the subclass for each control, fills in its label, tooltip, style and images, and hands it back
 * for click registration. The handlers the subclass wires up forward to the *Common methods here,
 * which open the matching dialog and report any exception through PlugInCommon.DispUnknownError,
 * each handler with its own number from 3 to 7.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SolneTro.Properties;
using Microsoft.Office.Core;
using Office = Microsoft.Office.Core;

namespace SolneTro
{
	#region CommandBarManager
	/// <summary>
	/// Ept共通のMenu&amp;Toolbar制御クラス
	/// </summary>
	internal abstract class CommandBarManager
	{
		//--------------------------------------------------
		//	メンバ変数
		//--------------------------------------------------
		protected IAddInButton m_PrintButton;			// [印刷ボタン]オブジェクト
		/// <summary>
		/// Stays null when the host is Excel, because InitializeCommonComponent skips this button
		/// there, so any code that touches it must check for null first.
		/// </summary>
		protected IAddInButton m_NewPaperButton;			// [新規用紙作成ボタン]オブジェクト
		protected IAddInPopupMenu m_SettingPopup;		// [環境設定・ヘルプ]オブジェクト
		protected IAddInPopupMenuItem	m_EnvironmentSettingButton;	// [環境設定ダイアログ]オブジェクト
		protected IAddInPopupMenuItem	m_HelpButton;				// [ヘルプ]オブジェクト
		protected IAddInPopupMenuItem	m_VersionButton;				// [バージョン情報]オブジェクト
		/// <summary>
		/// The OfficeApp wrapper given to the constructor; every print check, new-paper dialog and
		/// application-type decision in this class goes through it.
		/// </summary>
		protected OfficeApp m_OfficeApp;

		//--------------------------------------------------
		//	抽象メソッド
		//--------------------------------------------------
		// アップキャスト用
		protected abstract IAddInButton CreateButtonControl(string ControlID);
		// アップキャスト用
		protected abstract IAddInPopupMenu CreatePopupMenuControl(string ControlID);
		// アップキャスト用
		protected abstract IAddInPopupMenuItem CreatePopupMenuItemControl(string ControlID, IAddInPopupMenu parent);

		// [印刷ボタン]を作成（部分はデザインに関わるところだけ）
		protected abstract stdole.IPictureDisp GetPrintingButtonImage();
		// [印刷ボタン]ボタンクリック時のイベント登録
		protected abstract void OnRegisterPrintClick(IAddInControlBase item);

		// [新規用紙作成ボタン]を作成（部分はデザインに関わるところだけ）
		protected abstract stdole.IPictureDisp GetNewPaperButtonImage();
		// [新規用紙作成ボタン]ボタンクリック時のイベント登録
		protected abstract void OnRegisterNewPaperClick(IAddInControlBase item);

		// [環境設定・ヘルプ]の[環境設定ダイアログ]ボタンクリック時のイベント登録
		protected abstract void OnRegisterEnvironmentSettingClick(IAddInControlBase item);
		// [環境設定・ヘルプ]の[ヘルプ]ボタンクリック時のイベント登録
		protected abstract void OnRegisterHelpClick(IAddInControlBase item);
		// [環境設定・ヘルプ]の[バージョン情報]ボタンクリック時のイベント登録
		protected abstract void OnRegisterVersionClick(IAddInControlBase item);

		// [環境設定・ヘルプ]メニュー（情報メニュー）ポップアップ表示時に行う（表示/非表示やテキスト変更） 
		protected abstract void UpdateAllControls();

		//--------------------------------------------------
		//	初期化処理
		//--------------------------------------------------
		public CommandBarManager(OfficeApp app)
		{
			m_OfficeApp = app;
		}
		/// <summary>
		/// Returns true as soon as the OfficeApp wrapper is initialized; subclasses override this
		/// and call it before building their own controls.
		/// </summary>
		public virtual bool Initialize()
		{
			m_OfficeApp.Initialize();

			return true;
		}

		/// <summary>
		/// The null check lets this run even when the constructor was given null.
		/// </summary>
		public virtual void UnInitialize()
		{
			if (m_OfficeApp != null)
				m_OfficeApp.UnInitialize();
		}

		/// <summary>
		/// Must run only once the subclass's Create* factories can accept controls. Each control is
		/// created and configured first, and only then passed to its OnRegister* method, so the
		/// registered handler sees a fully set-up control. The three popup items are created with
		/// m_SettingPopup as their parent, so the popup has to exist before them.
		/// </summary>
		protected void InitializeCommonComponent()
		{
			// [印刷ボタン]
			m_PrintButton = CreateButtonControl(Resources.ID_PRINT_BUTTON);
			m_PrintButton.Label = Resources.IDS_CAPTION_PRINT_BUTTON;
			m_PrintButton.TooltipText = Resources.IDS_TOOLTIP_PRINT_BUTTON;
			m_PrintButton.Style = MsoButtonStyle.msoButtonIconAndCaption;
			m_PrintButton.Image = GetPrintingButtonImage();
			m_PrintButton.MaskImage = PictureHandler.ImageToPictureDisp(Resources.IDB_PrintingMask);
			OnRegisterPrintClick(m_PrintButton);

			// [新規用紙作成ボタン]
			if (m_OfficeApp.ApplicationType != OfficeApp.AppType.Excel)
			{
				m_NewPaperButton = CreateButtonControl(Resources.ID_NEW_PAPER_BUTTON);
				m_NewPaperButton.Label = Resources.IDS_CAPTION_NEW_PAPER_BUTTON;
				m_NewPaperButton.TooltipText = Resources.IDS_TOOLTIP_NEW_PAPER_BUTTON;
				m_NewPaperButton.Style = MsoButtonStyle.msoButtonIconAndCaption;
				m_NewPaperButton.Image = GetNewPaperButtonImage();
				m_NewPaperButton.MaskImage = PictureHandler.ImageToPictureDisp(Resources.IDB_NewPaperMask);
				OnRegisterNewPaperClick(m_NewPaperButton);
			}

			// [環境設定・ヘルプ]
			m_SettingPopup = CreatePopupMenuControl(Resources.ID_SETTING_POPUP);
			m_SettingPopup.Label = Resources.IDS_CAPTION_SETTING_POPUP;

			// [環境設定ダイアログ]
			m_EnvironmentSettingButton = CreatePopupMenuItemControl(Resources.ID_ENVIRONMENT_BUTTON, m_SettingPopup);
			m_EnvironmentSettingButton.Label = Resources.IDS_CAPTION_ENVIRONMENT_BUTTON;
			OnRegisterEnvironmentSettingClick(m_EnvironmentSettingButton);

			// [ヘルプ]
			m_HelpButton = CreatePopupMenuItemControl(Resources.ID_HELP_BUTTON, m_SettingPopup);
			m_HelpButton.Label = Resources.IDS_CAPTION_HELP_BUTTON;
			m_HelpButton.Style = MsoButtonStyle.msoButtonCaption;
			OnRegisterHelpClick(m_HelpButton);

			// [バージョン情報]
			m_VersionButton = CreatePopupMenuItemControl(Resources.ID_VERSION_BUTTON, m_SettingPopup);
			m_VersionButton.Label = Resources.IDS_CAPTION_VERSION_BUTTON;
			m_VersionButton.Style = MsoButtonStyle.msoButtonCaption;
			OnRegisterVersionClick(m_VersionButton);
		}
		
		#region コントロールテキスト
		/// <summary>
		/// Returns true only for Office 2003 when the system icon-title font is Meiryo, matched
		/// under either its Japanese or its English name; for any other version it returns false
		/// without reading the font.
		/// </summary>
		private bool IsControlLarge()
		{
			bool bRv = false;

			if (m_OfficeApp.Version == OfficeApp.OfficeVersion.Office2003)
			{
				System.Drawing.Font fontDialog =
					System.Drawing.SystemFonts.IconTitleFont;

				if (fontDialog.Name == "メイリオ" || fontDialog.Name == "Meiryo")
					bRv = true;
			}

			return bRv;
		}
		#endregion

		#region OnClick_PrintButton
		/// <summary>
		/// Runs the pre-print checks in order and shows at most one error. If CheckBeforePrinting
		/// fails, the page-range message appears only when that check has not already reported its
		/// own error through bErrMesDisplayed. If it passes but IsPrintableSize fails, the
		/// document-size message is shown. Only when both pass is the print dialog opened.
		/// </summary>
		protected void OnClickPrintButtonCommon(string ControlID)
		{
			// バージョンチェック
			PlugInDataManager.SingletonPlugInDataManager.CheckPicVersion();

			bool bErrMesDisplayed = false;	// エラー表示が終了しているか

			// 印刷チェック（メモリ、デフォルトプリンタ、ページ範囲、ドキュメントサイズ）
			if (m_OfficeApp.CheckBeforePrinting(ref bErrMesDisplayed))
			{
				// ドキュメント用紙サイズチェック
				if (m_OfficeApp.IsPrintableSize())
				{
					// 印刷ダイアログ(Ept印刷ダイアログ)
					try
					{
						// Any exception while building or showing the dialog is caught and
						// reported with code 3; the using block still disposes the dialog.
						using (PrintDlg dlg = new PrintDlg(m_OfficeApp))
						{
							dlg.ShowDialog();
						}
					}
					catch
					{
						// エラー文を表示（継続できないので、アドインを終了）
						PlugInCommon.DispUnknownError(3);
					}
				}
				else
				{
					// プリント不能サイズ
					MessageBox.Show(
						Resources.IDS_ERRMES_DOCMENT_SIZE,
						Resources.IDS_PLUGIN_NAME,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
			else
			{
				// エラー表示がまだなら、メッセージボックスを表示
				if (!bErrMesDisplayed)
					MessageBox.Show(
						Resources.IDS_ERRMES_PAGE_RANGE,
						Resources.IDS_PLUGIN_NAME,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
			}
		}
		#endregion

		#region クリック時の処理

		/// <summary>
		/// The 16-pixel and 32-pixel variants below differ only in the size they request from the
		/// same icon resource.
		/// </summary>
		protected static stdole.IPictureDisp GetPrintingImage()
		{
			return GetImage(Resources.IDI_Printing, 16);
		}

		protected static stdole.IPictureDisp GetPrintingImageLarge()
		{
			return GetImage(Resources.IDI_Printing, 32);
		}

		protected static stdole.IPictureDisp GetNewPaperImage()
		{
			return GetImage(Resources.IDI_NewPaper, 16);
		}

		protected static stdole.IPictureDisp GetNewPaperImageLarge()
		{
			return GetImage(Resources.IDI_NewPaper, 32);
		}

		/// <summary>
		/// Builds an icon of nIconSize by nIconSize from the resource (System.Drawing.Icon picks
		/// the closest size the resource holds) and converts it to the COM picture type the Office
		/// controls take.
		/// </summary>
		protected static stdole.IPictureDisp GetImage(System.Drawing.Icon icon_resource, int nIconSize)
		{
			return PictureHandler.IconToPictureDisp(new System.Drawing.Icon(icon_resource, nIconSize, nIconSize));
		}

		/// <summary>
		/// Checks the PIC version first, then shows the new-paper dialog; an exception from the
		/// dialog is reported with code 4.
		/// </summary>
		protected void OnClickNewPaperCommon(string ControlID)
		{
			// バージョンチェック
			PlugInDataManager.SingletonPlugInDataManager.CheckPicVersion();

			// 新規用紙作成ダイアログ
			try
			{
				using (CreateNewPaperDlg dlg = new CreateNewPaperDlg(m_OfficeApp))
				{
					dlg.ShowDialog();
				}
			}
			catch
			{
				// エラー文を表示（継続できないので、アドインを終了）
				PlugInCommon.DispUnknownError(4);
			}
		}

		/// <summary>
		/// Needs no instance state, so it is static; exceptions from the settings dialog are
		/// reported with code 5.
		/// </summary>
		protected static void OnClickEnvironmentSettingButtonCommon(string ControlID)
		{
			// 環境設定ダイアログ
			try
			{
				using (EnvironmentSettingDlg dlg = new EnvironmentSettingDlg())
				{
					dlg.ShowDialog();
				}
			}
			catch
			{
				// エラー文を表示（継続できないので、アドインを終了）
				PlugInCommon.DispUnknownError(5);
			}
		}

		/// <summary>
		/// A missing help file and an exception while checking for it or opening it both end in the
		/// same error report with code 6. The flag starts true, so only those two paths can set it
		/// false.
		/// </summary>
		protected static void OnClickHelpButtonCommon(string ControlID)
		{
			bool bHelpFileExists = true;
			// ヘルプファイルがあればヘルプを表示
			try
			{
				bHelpFileExists = (File.Exists(PlugInCommon.GetHelpFilePath()));

				if (bHelpFileExists)
				{
					Help.ShowHelp(null, PlugInCommon.GetHelpFilePath());
				}
			}
			// 例外時はヘルプファイルなしとして扱う
			catch
			{
				bHelpFileExists = false;
			}

			// ヘルプファイルが見つからないのでエラー文を表示
			if (!bHelpFileExists)
			{
				// エラー文を表示（継続できないので、アドインを終了）
				PlugInCommon.DispUnknownError(6);
			}
		}

		/// <summary>
		/// Exceptions from the version dialog are reported with code 7.
		/// </summary>
		protected static void OnClickVersionButtonCommon(string ControlID)
		{
			// バージョン情報ダイアログ
			try
			{
				using (VersionDlg dlg = new VersionDlg())
				{
					dlg.ShowDialog();
				}
			}
			catch
			{
				// エラー文を表示（継続できないので、アドインを終了）
				PlugInCommon.DispUnknownError(7);
			}
		}
		#endregion
	}
	#endregion
}
