/*
 * Builds the ribbon version of the add-in's controls as model objects kept in one dictionary keyed
 * by control id; Connect's ribbon callbacks read it to answer label, tooltip, visibility, enabled,
 * image and click requests. SaveRibbonInstance must be called before Initialize, which returns
 * false until a ribbon is saved. Initialize then creates a fresh dictionary, adds the tab and
 * groups, and calls the shared InitializeCommonComponent, whose control requests come back through
 * the Create* overrides and land in the same dictionary. Each click registration wraps the button
 * in a delegate that forwards to the matching common handler in the base class.
 */
using System.Collections.Generic;
using Microsoft.Office.Core;
using SolneTro.Properties;

namespace SolneTro
{
	internal class RibbonManager : CommandBarManager
	{
		//--------------------------------------------------
		//	変数
		//--------------------------------------------------
		private	Microsoft.Office.Core.IRibbonUI	m_MyRibbon	= null;		// 保存
		/// <summary>
		/// Null until Initialize runs, which is how Connect's callbacks tell that no controls exist
		/// yet; a second Initialize replaces it with a new dictionary.
		/// </summary>
		private	Dictionary<string, RibbonControlBase>	m_AllRibbonItems;					// GARVENEX のリボンアイテム一覧
		private	RibbonTabItem	m_RibbonTab;						// タブ
		private	RibbonGroupItem	m_RibbonGroup_Print;				// コントロールグループ（印刷）
		private	RibbonGroupItem	m_RibbonGroup_NewPaper;				// コントロールグループ（新規用紙作成）
		private	RibbonGroupItem	m_RibbonGroup_Env;					// コントロールグループ（環境設定・ヘルプ）

		internal	Dictionary<string, RibbonControlBase>	RibbonItems
		{
			get{	return	m_AllRibbonItems;	}
		}

		//--------------------------------------------------
		//	コンストラクタ
		//--------------------------------------------------
		public RibbonManager(OfficeApp app) : base(app)
		{
		}

		//--------------------------------------------------
		//	初期化処理
		//--------------------------------------------------
		/// <summary>リボンのコントロールを作成する。</summary>
		public override bool Initialize()
		{
			if (m_MyRibbon == null)
			{
				// メモ：アドインの初期化は、リボンのonLoad実行後に行う。
				return false;
			}

			// 基本処理
			if (!base.Initialize())
				return false;

			// ユーザー定義タブ
			m_AllRibbonItems = new Dictionary<string,RibbonControlBase>();

			// タブ
			m_RibbonTab = new RibbonTabItem(Resources.ID_RIBBON_TAB, m_MyRibbon);
			m_RibbonTab.Label	= Resources.IDS_PLUGIN_NAME;
			AddRibbonItem(m_RibbonTab);

			// コントロールグループ（印刷）
			m_RibbonGroup_Print = new RibbonGroupItem(Resources.ID_RIBBON_PRINT_GROUP, m_MyRibbon);
			m_RibbonGroup_Print.Label = Resources.IDS_RIBBON_PRINT_GROUP;
			AddRibbonItem(m_RibbonGroup_Print);

			// コントロールグループ（新規用紙作成）
			if (m_OfficeApp.ApplicationType != OfficeApp.AppType.Excel)
			{
				m_RibbonGroup_NewPaper = new RibbonGroupItem(Resources.ID_RIBBON_NEWPAPER_GROUP, m_MyRibbon);
				m_RibbonGroup_NewPaper.Label = Resources.IDS_RIBBON_NEWPAPER_GROUP;
				AddRibbonItem(m_RibbonGroup_NewPaper);
			}

			// コントロールグループ（環境設定・ヘルプ）
			m_RibbonGroup_Env = new RibbonGroupItem(Resources.ID_RIBBON_ENV_GROUP, m_MyRibbon);
			m_RibbonGroup_Env.Label = Resources.IDS_RIBBON_ENV_GROUP;
			AddRibbonItem(m_RibbonGroup_Env);

			// 共通基本処理
			InitializeCommonComponent();
			// 環境設定ボタン（ポップアップメニュー項目）のアイコン
			m_EnvironmentSettingButton.Image = PictureHandler.IconToPictureDisp(
				Resources.IDI_Setting);

			// リボン用の文言に変更
			m_PrintButton.Label = Resources.IDS_CAPTION_PRINT_BUTTON_2007;
			// Overwrites the captions set by InitializeCommonComponent; the null check covers
			// Excel hosts, where no new-paper button exists.
			if (m_NewPaperButton != null)
				m_NewPaperButton.Label = Resources.IDS_CAPTION_NEW_PAPER_BUTTON_2007;

			return true;
		}

		/// <summary>
		/// Skips the item without error when the dictionary does not exist yet; a repeated control
		/// id makes Dictionary.Add throw an ArgumentException.
		/// </summary>
		private void AddRibbonItem(RibbonControlBase item)
		{
			if (m_AllRibbonItems != null)
				m_AllRibbonItems.Add(item.ControlID, item);
		}

		public void SaveRibbonInstance(Microsoft.Office.Core.IRibbonUI ribbon)
		{
			m_MyRibbon = ribbon;
		}

		protected override IAddInButton CreateButtonControl(string ControlID)
		{
			RibbonButtonItem buttonItem = new RibbonButtonItem(ControlID, m_MyRibbon);
			AddRibbonItem(buttonItem);
			return buttonItem;
		}
		protected override IAddInPopupMenu CreatePopupMenuControl(string ControlID)
		{
			RibbonPopupMenu popupControl = new RibbonPopupMenu(ControlID, m_MyRibbon);
			AddRibbonItem(popupControl);
			return popupControl;
		}
		protected override IAddInPopupMenuItem CreatePopupMenuItemControl(string ControlID, IAddInPopupMenu parent)
		{
			RibbonPopupMenuItem popupControl = new RibbonPopupMenuItem(ControlID, m_MyRibbon);
			AddRibbonItem(popupControl);
			return popupControl;
		}

		/// <summary>
		/// This and the four registrations below attach a handler only to RibbonButtonItem
		/// instances; an item of any other kind is left without one.
		/// </summary>
		protected override void OnRegisterPrintClick(IAddInControlBase item)
		{
			RibbonButtonItem PrintingButton = item as RibbonButtonItem;
			if (PrintingButton != null)
				PrintingButton.RegisterClickEvent(
					new OnClickButton(OnClick_PrintButton));
		}
		protected override void OnRegisterNewPaperClick(IAddInControlBase item)
		{
			RibbonButtonItem NewPaperButton = item as RibbonButtonItem;
			if (NewPaperButton != null)
				NewPaperButton.RegisterClickEvent(
					new OnClickButton(OnClick_NewPaperButton));
		}
		protected override void OnRegisterEnvironmentSettingClick(IAddInControlBase item)
		{
			RibbonButtonItem EnvironmentSettingButton = item as RibbonButtonItem;
			if (EnvironmentSettingButton != null)
				EnvironmentSettingButton.RegisterClickEvent(
					new OnClickButton(OnClick_EnvironmentSettingButton));
		}
		protected override void OnRegisterHelpClick(IAddInControlBase item)
		{
			RibbonButtonItem HelpButton = item as RibbonButtonItem;
			if (HelpButton != null)
				HelpButton.RegisterClickEvent(
					new OnClickButton(OnClick_HelpButton));
		}
		protected override void OnRegisterVersionClick(IAddInControlBase item)
		{
			RibbonButtonItem VersionButton = item as RibbonButtonItem;
			if (VersionButton != null)
				VersionButton.RegisterClickEvent(
					new OnClickButton(OnClick_VersionButton));
		}

		/// <summary>
		/// This and GetNewPaperButtonImage both use the 32-pixel icon variants.
		/// </summary>
		protected override stdole.IPictureDisp GetPrintingButtonImage()
		{
			return CommandBarManager.GetPrintingImageLarge();
		}
		// ---------------------[印刷ボタン]クリックイベント（デザイン差異なし）---------------------
		private void	OnClick_PrintButton(RibbonButtonItem item)
		{
			OnClickPrintButtonCommon(item.ControlID);
		}
		
		protected override stdole.IPictureDisp GetNewPaperButtonImage()
		{
			return CommandBarManager.GetNewPaperImageLarge();
		}
		// ---------------------[新規用紙作成ボタン]クリックイベント---------------------
		private void	OnClick_NewPaperButton(RibbonButtonItem item)
		{
			OnClickNewPaperCommon(item.ControlID);
		}

		// -------------[環境設定・ヘルプ]メニュー内[環境設定ダイアログ]クリックイベント-------------
		private void	OnClick_EnvironmentSettingButton(RibbonButtonItem item)
		{
			OnClickEnvironmentSettingButtonCommon(item.ControlID);
		}

		// ----------------[環境設定・ヘルプ]メニュー内[ヘルプ]クリックイベント----------------
		private void	OnClick_HelpButton(RibbonButtonItem item)
		{
			OnClickHelpButtonCommon(item.ControlID);
		}

		private void	OnClick_VersionButton(RibbonButtonItem item)
		{
			OnClickVersionButtonCommon(item.ControlID);
		}

		protected override void UpdateAllControls()
		{
			// No change (popup menu only).
		}
	}
}
