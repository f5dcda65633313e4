/*
 * Builds and maintains the plug-in's CommandBar toolbar. Initialize reads the toolbar's
 * visibility, dock position and placement from the registry. It then finds or creates the toolbar
 * named after the plug-in, builds the shared buttons and settings menu into it, orders and
 * protects them, and applies the saved placement. After each document change,
 * CheckAndUpdateToolbar matches live controls to their wrappers by tag and rebinds click handlers
 * whenever Office has handed out different control instances. UnInitialize reads the toolbar's
 * current state, writes it back to the registry and deletes the toolbar.
 */
using System;
using System.Runtime.InteropServices;
using stdole;
using Microsoft.Win32;

using Microsoft.Office.Core;

using Office2000 = Microsoft.Office.Interop;

using SolneTro.Properties;
using SolneTro;


namespace SolneTro
{
    class ToolbarManager : CommandBarManager
    {
        /// <summary>
        /// The toolbar that all controls are created in. Each lookup reassigns it, and it is null
        /// after UnInitialize.
        /// </summary>
        private CommandBar m_CommandBar;

        private const string REG_PLUGIN_PATH = @"Software\MIVOLIX\LFP Print Plug-In for Office";
        /// <summary>
        /// Registry path with the application type appended. InitToolbarPos sets it and
        /// UnInitializeToolbarPos reuses it, so loading must happen before saving.
        /// </summary>
        private string m_RegPlugInPath;

        /// <summary>
        /// The list of registry values that are read at startup and written back at shutdown; a key
        /// added here also needs a case in SetPlugInData and in GetPlugInData.
        /// </summary>
        private readonly String[] tblPlugInSettings = new String[]{ 
            KEY_SHOW_TOOLBAR,
        KEY_TOOLBAR_POS,
        KEY_TOOLBAR_TOP,
        KEY_TOOLBAR_LEFT,
        KEY_TOOLBAR_ROWINDEX};

        /// <summary>
        /// Defaults used when the registry holds no value: the toolbar is shown and docked at the
        /// top. For Top, Left and RowIndex, -1 means Office's own placement is left as it is.
        /// </summary>
        private uint m_ShowToolbar = 1;
        private MsoBarPosition m_ToolbarPos = MsoBarPosition.msoBarTop;
        private int m_ToolbarTop = -1;
        private int m_ToolbarLeft = -1;
        private int m_ToolbarRowIndex = -1;

        /// <summary>
        /// Registry value names. Each one appears in tblPlugInSettings and in both switch
        /// statements.
        /// </summary>
        private const string KEY_SHOW_TOOLBAR = "ShowToolbar";
        private const string KEY_TOOLBAR_POS = "ToolbarPos";
        private const string KEY_TOOLBAR_TOP = "ToolbarTop";
        private const string KEY_TOOLBAR_LEFT = "ToolbarLeft";
        private const string KEY_TOOLBAR_ROWINDEX = "ToolbarRowIndex";

        public uint ShowToolbar
        {
            get { return m_ShowToolbar; }
            set { m_ShowToolbar = value; }
        }
        public MsoBarPosition ToolbarPos
        {
            get { return m_ToolbarPos; }
            set { m_ToolbarPos = value; }
        }
        public int ToolbarTop
        {
            get { return m_ToolbarTop; }
            set { m_ToolbarTop = value; }
        }
        public int ToolbarLeft
        {
            get { return m_ToolbarLeft; }
            set { m_ToolbarLeft = value; }
        }
        public int ToolbarRowIndex
        {
            get { return m_ToolbarRowIndex; }
            set { m_ToolbarRowIndex = value; }
        }
        public ToolbarManager(OfficeApp app)
            : base(app)
        {
        }

        public override bool Initialize()
        {
            // The base setup must succeed first. The saved settings are then loaded before the
            // toolbar is built, because GetGarvenexToolbar uses ToolbarPos when it creates the
            // bar.
            if (false == base.Initialize())
            {
                return false;
            }
            InitToolbarPos();
            return InitializeToolbar();
        }

        private void InitToolbarPos()
        {
            // The path is the base key plus the application type's enum name, so each Office
            // application keeps its own toolbar settings.
            m_RegPlugInPath = REG_PLUGIN_PATH + @"\" + m_OfficeApp.ApplicationType;
            uint nValue;
            foreach (string strKey in this.tblPlugInSettings)
            {
                nValue = 0;
                // Only values that CheckSetting reports as found are applied; missing ones keep
                // the field defaults.
                if (RegistryManager.CheckSetting(m_RegPlugInPath, strKey, out nValue))
                {
                    SetPlugInData(strKey, nValue);
                }
            }
        }

        /// <summary>
        /// Stores a raw registry value into the matching property and returns false for an unknown
        /// key. The int casts keep negative markers intact: in the default unchecked context,
        /// 4294967295 becomes -1.
        /// </summary>
        private bool SetPlugInData(String key, uint data)
        {
            bool bRet = true;
            switch (key)
            {
                case KEY_SHOW_TOOLBAR:
                    ShowToolbar = data;
                    break;
                case KEY_TOOLBAR_POS:
                    ToolbarPos = (MsoBarPosition)data;
                    break;
                case KEY_TOOLBAR_TOP:
                    ToolbarTop = (int)data;
                    break;
                case KEY_TOOLBAR_LEFT:
                    ToolbarLeft = (int)data;
                    break;
                case KEY_TOOLBAR_ROWINDEX:
                    ToolbarRowIndex = (int)data;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }

        private void UnInitializeToolbarPos()
        {
            uint nValue = 0;
            foreach (string strKey in this.tblPlugInSettings)
            {
                nValue = 0;
                if (GetPlugInData(strKey, ref nValue))
                {
                    RegistryManager.SaveSettings(m_RegPlugInPath, strKey, nValue);
                }
            }
        }
        /// <summary>
        /// The inverse of SetPlugInData. A value of -1 is written as 4294967295, which
        /// SetPlugInData turns back into -1 on the next start.
        /// </summary>
        private bool GetPlugInData(String key, ref uint value)
        {
            bool bRet = true;
            switch (key)
            {
                case KEY_SHOW_TOOLBAR:
                    value = ShowToolbar;
                    break;
                case KEY_TOOLBAR_POS:
                    value = (uint)ToolbarPos;
                    break;
                case KEY_TOOLBAR_TOP:
                    value = (uint)ToolbarTop;
                    break;
                case KEY_TOOLBAR_LEFT:
                    value = (uint)ToolbarLeft;
                    break;
                case KEY_TOOLBAR_ROWINDEX:
                    value = (uint)ToolbarRowIndex;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }

        private bool InitializeToolbar()
        {
            // The bar is created if it is missing. m_CommandBar is assigned before the common
            // controls are built, because the Create*Control overrides below add to
            // m_CommandBar.Controls.
            m_CommandBar = GetGarvenexToolbar(m_OfficeApp.GetCommandBars, true);
            if (null == m_CommandBar)
            {
                return false;
            }
            InitializeCommonComponent();
            // Positions start at 2 and rise by one per control, each control starting a new group.
            // Outside Excel: print at 2, new-paper at 3 and settings at 4. In Excel: print at 2
            // and settings at 3.
            int nIndex = 1;
            ((ToolbarItemBase)m_PrintButton).Move(++nIndex);
            ((ToolbarItemBase)m_PrintButton).BeginGroup = true;
            // Excel has no new-paper button (InitializeCommonComponent does not create one).
            if (SolneTro.OfficeApp.AppType.Excel != m_OfficeApp.ApplicationType)
            {
                ((ToolbarItemBase)m_NewPaperButton).Move(++nIndex);
                ((ToolbarItemBase)m_NewPaperButton).BeginGroup = true;
            }
            ((ToolbarItemBase)m_SettingPopup).Move(++nIndex);
            ((ToolbarItemBase)m_SettingPopup).BeginGroup = true;

            // ----- Cusotmize garbage clash bug fix fo Word and Excel 2007(Public Add 2010.01.04) -----
            // Does it not allow to customize MIVOLIX ALL-IN-ONE Printer Add on toolbar and menu?
            m_CommandBar.Protection = MsoBarProtection.msoBarNoCustomize | MsoBarProtection.msoBarNoResize | MsoBarProtection.msoBarNoVerticalDock;

            // Only a stored 1 shows the toolbar; any other value hides it. Top, Left and RowIndex
            // are applied only when a value other than -1 was loaded.
            m_CommandBar.Visible = (ShowToolbar == 1);
            if (ToolbarTop != -1)
            {
                m_CommandBar.Top = ToolbarTop;
            }
            if (ToolbarLeft != -1)
            {
                m_CommandBar.Left = ToolbarLeft;
            }
            if (ToolbarRowIndex != -1)
            {
                m_CommandBar.RowIndex = ToolbarRowIndex;
            }

            // From here on, every document change calls CheckAndUpdateToolbar to rebind the
            // controls.
            this.m_OfficeApp.RegisterDocumentChangeEvent(new DocumentChangeEvent(CheckAndUpdateToolbar));

            return true;
        }

        public override void UnInitialize()
        {
            // The bar is looked up with creation enabled, so there is a bar to read. Its
            // visibility, dock position and placement are captured while it still exists and saved
            // before it is deleted.
            m_CommandBar = GetGarvenexToolbar(m_OfficeApp.GetCommandBars, true);
            ShowToolbar = (uint)(m_CommandBar.Visible ? 1 : 0);
            ToolbarPos = m_CommandBar.Position;
            ToolbarTop = m_CommandBar.Top;
            ToolbarLeft = m_CommandBar.Left;
            ToolbarRowIndex = m_CommandBar.RowIndex;
            UnInitializeToolbarPos();
            base.UnInitialize();
            // The bar is deleted after the base cleanup, and the field is cleared so that later
            // lookups start fresh.
            m_CommandBar.Delete();
            m_CommandBar = null;
        }

        /// <summary>
        /// ドキュメント切り替え時に状態をチェックあるいは更新する
        /// </summary>
        public void CheckAndUpdateToolbar()
        {
            // This lookup does not create a bar, so if the toolbar is gone nothing is rebound.
            m_CommandBar = GetGarvenexToolbar(m_OfficeApp.GetCommandBars, false);
            if (null == m_CommandBar)
            {
                return;
            }
            // Controls are recognised by tag, which is the wrapper's ControlID followed by the
            // plug-in name. When a wrapper's InstanceId differs from the live control, its old
            // click handler is removed, it is pointed at the live control, and a fresh handler is
            // registered. The new-paper wrapper is checked for null because Excel has none.
            foreach (CommandBarControl ctrl in m_CommandBar.Controls)
            {
                // 印刷ボタン
                if (ctrl.Tag == m_PrintButton.ControlID + Resources.IDS_PLUGIN_NAME)
                {
                    if (((ToolbarButtonItem)m_PrintButton).InstanceId != ctrl.InstanceId)
                    {
                        ((ToolbarButtonItem)m_PrintButton).UnRegisterClickEvent();
                        ((ToolbarButtonItem)m_PrintButton).UpdateObject(ctrl, m_CommandBar);
                        OnRegisterPrintClick(m_PrintButton);
                    }
                }
                    // 新規紙登録ボタン
                else if (m_NewPaperButton != null && ctrl.Tag == m_NewPaperButton.ControlID + Resources.IDS_PLUGIN_NAME)
                {
                    if (((ToolbarButtonItem)m_NewPaperButton).InstanceId != ctrl.InstanceId)
                    {
                        ((ToolbarButtonItem)m_NewPaperButton).UnRegisterClickEvent();
                        ((ToolbarButtonItem)m_NewPaperButton).UpdateObject(ctrl, m_CommandBar);
                        OnRegisterNewPaperClick(m_NewPaperButton);
                    }
                }
                    // 設定ポップアップメニュー
                else if (ctrl.Tag == m_SettingPopup.ControlID + Resources.IDS_PLUGIN_NAME)
                {
                    // The settings popup has no click handler, so only its object is updated. Its
                    // child items are then matched against the popup's current Controls in the
                    // same way.
                    if (((ToolbarPopupMenu)m_SettingPopup).InstanceId != ctrl.InstanceId)
                    {
                        ((ToolbarPopupMenu)m_SettingPopup).UpdateObject(ctrl, m_CommandBar);
                    }
                    foreach (CommandBarControl subctrl in ((ToolbarPopupMenu)m_SettingPopup).Controls)
                    {
                        // 環境設定ボタン
                        if (subctrl.Tag == m_EnvironmentSettingButton.ControlID + Resources.IDS_PLUGIN_NAME)
                        {
                            if (((ToolbarPopupMenuItem)m_EnvironmentSettingButton).InstanceId != subctrl.InstanceId)
                            {
                                ((ToolbarPopupMenuItem)m_EnvironmentSettingButton).UnRegisterClickEvent();
                                ((ToolbarPopupMenuItem)m_EnvironmentSettingButton).UpdateObject(subctrl, m_CommandBar);
                                OnRegisterEnvironmentSettingClick(m_EnvironmentSettingButton);
                            }
                        }
                            // ヘルプボタン
                        else if (subctrl.Tag == m_HelpButton.ControlID + Resources.IDS_PLUGIN_NAME)
                        {
                            if (((ToolbarPopupMenuItem)m_HelpButton).InstanceId != subctrl.InstanceId)
                            {
                                ((ToolbarPopupMenuItem)m_HelpButton).UnRegisterClickEvent();
                                ((ToolbarPopupMenuItem)m_HelpButton).UpdateObject(subctrl, m_CommandBar);
                                OnRegisterHelpClick(m_HelpButton);
                            }
                        }
                            // バージョンボタン
                        else if (subctrl.Tag == m_VersionButton.ControlID + Resources.IDS_PLUGIN_NAME)
                        {
                            if (((ToolbarPopupMenuItem)m_VersionButton).InstanceId != subctrl.InstanceId)
                            {
                                ((ToolbarPopupMenuItem)m_VersionButton).UnRegisterClickEvent();
                                ((ToolbarPopupMenuItem)m_VersionButton).UpdateObject(subctrl, m_CommandBar);
                                OnRegisterVersionClick(m_VersionButton);
                            }
                        }
                    }
                }
            }
        }

        private CommandBar GetGarvenexToolbar(CommandBars commandBars, bool bCreateToolbar)
        {
            // Returns the first command bar whose name equals the plug-in name. If there is none,
            // it creates one at ToolbarPos when bCreateToolbar is set, or returns null otherwise.
            CommandBar retBar = null;
            String strIDS = SolneTro.Properties.Resources.IDS_PLUGIN_NAME;
            foreach (CommandBar bar in commandBars)
            {
                if (bar.Name == strIDS)
                {
                    retBar = bar;
                    break;
                }
            }
            if (null == retBar)
            {
                if (bCreateToolbar)
                {
                    // A fourth argument of true makes the bar temporary, so Office removes it when
                    // the application closes.
                    retBar = commandBars.Add(strIDS, ToolbarPos, Type.Missing, true);
                }
            }
            return retBar;
        }

        protected override IAddInButton CreateButtonControl(string ControlID)
        {
            // Each new button is added directly to the toolbar's control collection, so
            // m_CommandBar must already be set.
            ToolbarButtonItem newButton = new ToolbarButtonItem(ControlID, m_CommandBar, m_CommandBar.Controls);
            return newButton;
        }
        protected override IAddInPopupMenu CreatePopupMenuControl(string ControlID)
        {
            ToolbarPopupMenu newPopupMenu = new ToolbarPopupMenu(ControlID, m_CommandBar, m_CommandBar.Controls);
            return newPopupMenu;
        }
        protected override IAddInPopupMenuItem CreatePopupMenuItemControl(string ControlID, IAddInPopupMenu parent)
        {
            // Returns null when the parent is not a ToolbarPopupMenu, since that type supplies the
            // Controls collection the item is added to.
            ToolbarPopupMenuItem newPopupItem = null;
            if (parent is ToolbarPopupMenu)
            {
                newPopupItem = new ToolbarPopupMenuItem(ControlID, m_CommandBar, (parent as ToolbarPopupMenu).Controls);
            }
            return newPopupItem;
        }

        protected override void OnRegisterPrintClick(IAddInControlBase item)
        {
            // An item that is not a ToolbarButtonItem is ignored and gets no click handler; the
            // registration methods below follow the same rule.
            ToolbarButtonItem PrintingButton = item as ToolbarButtonItem;
            if (PrintingButton != null)
                PrintingButton.RegisterClickEvent(
                    new _CommandBarButtonEvents_ClickEventHandler(OnClick_PrintButton));
        }
        protected override void OnRegisterNewPaperClick(IAddInControlBase item)
        {
            ToolbarButtonItem NewPaperButton = item as ToolbarButtonItem;
            if (NewPaperButton != null)
                NewPaperButton.RegisterClickEvent(
                    new _CommandBarButtonEvents_ClickEventHandler(OnClick_NewPaperButton));
        }
        protected override void OnRegisterEnvironmentSettingClick(IAddInControlBase item)
        {
            ToolbarButtonItem EnvironmentSettingButton = item as ToolbarButtonItem;
            if (EnvironmentSettingButton != null)
                EnvironmentSettingButton.RegisterClickEvent(
                    new _CommandBarButtonEvents_ClickEventHandler(OnClick_EnvironmentSettingButton));
        }
        protected override void OnRegisterHelpClick(IAddInControlBase item)
        {
            ToolbarButtonItem HelpButton = item as ToolbarButtonItem;
            if (HelpButton != null)
                HelpButton.RegisterClickEvent(
                    new _CommandBarButtonEvents_ClickEventHandler(OnClick_HelpButton));
        }
        protected override void OnRegisterVersionClick(IAddInControlBase item)
        {
            ToolbarButtonItem VersionButton = item as ToolbarButtonItem;
            if (VersionButton != null)
                VersionButton.RegisterClickEvent(
                    new _CommandBarButtonEvents_ClickEventHandler(OnClick_VersionButton));
        }

        protected override IPictureDisp GetPrintingButtonImage()
        {
            // Both images come from the shared static helpers on CommandBarManager.
            return CommandBarManager.GetPrintingImage();
        }
        protected override IPictureDisp GetNewPaperButtonImage()
        {
            return CommandBarManager.GetNewPaperImage();
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void OnClick_PrintButton(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Each click handler passes the clicked control's tag to the shared handler and leaves
            // CancelDefault unchanged.
            OnClickPrintButtonCommon(Ctrl.Tag);
            UpdateControls();
        }

        /// <summary>
        /// 新規に登録する
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void OnClick_NewPaperButton(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnClickNewPaperCommon(Ctrl.Tag);
            UpdateControls();
        }

        /// <summary>
        /// 環境設定
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void OnClick_EnvironmentSettingButton(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            CommandBarManager.OnClickEnvironmentSettingButtonCommon(Ctrl.Tag);
            UpdateControls();
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void OnClick_HelpButton(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            CommandBarManager.OnClickHelpButtonCommon(Ctrl.Tag);
            UpdateControls();
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void OnClick_VersionButton(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            CommandBarManager.OnClickVersionButtonCommon(Ctrl.Tag);
            UpdateControls();
        }

        private void UpdateControls()
        {
        }
        protected override void UpdateAllControls()
        {
        }
    }
}
