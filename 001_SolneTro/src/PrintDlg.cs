/*
 * Runs the print dialog that sends an Office document to a roll-paper printer. It shows the
 * printer's roll width, media and ink, and lets the user override them. The user also picks a
 * layout mode, cut mode, quality, range and copies, and the dialog draws a preview and lists
 * errors and warnings before printing. State is shared through the PlugInDataManager singleton and
 * its driver spec, setting and status objects, plus this form's user-override fields. After most
 * changes the same chain re-runs: labels, the visible layout panel, the cut list, ListViewDraw and
 * DrawPreview, also driven by a 10-second polling timer that is paused around modal dialogs, open
 * drop-downs and user-size typing. OKButton_Click computes the output size, calls BeginPrint and
 * has Office print, then calls EndPrint and resets the active printer whether or not printing
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Office2000.PowerPoint;
using Word = Office2000.Word;

namespace SolneTro
{
    /// <summary>
    /// 印刷ダイアログクラス
    /// </summary>
    internal class PrintDlg : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="app">OfficeApp</param>
        public PrintDlg(OfficeApp app)
        {
            // Keeps the Office wrapper that supplies paper size, orientation, print range, copies
            // and the actual print call.
            m_OfficeApp = app;

            // The data manager, driver spec, driver setting and printer status are all read from
            // one shared singleton, so changes made here are seen by the rest of the plug-in.
            m_DataManager = PlugInDataManager.SingletonPlugInDataManager;

            m_DrvSpec = PlugInDataManager.SingletonPlugInDataManager.DrvSpec;
            m_DrvSetting = PlugInDataManager.SingletonPlugInDataManager.DrvSetting;
            m_PrnStatus = PlugInDataManager.SingletonPlugInDataManager.PrnStatus;
            // InitializeComponent runs after the fields are cached, but none of the setup that
            // needs them happens until the Load event.
            InitializeComponent();
        }

        /// <summary>
        /// Load イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintDlg_Load(object sender, EventArgs e)
        {
            //Previewのインスタンスを作成
            m_Pv = new Preview(PreviewPictureBox.Width, PreviewPictureBox.Height);
            // The preview renderer needs its roll and scissors images before DrawPreview is first
            // called at the end of Load.
            m_Pv.RollBmp = Properties.Resources.IDB_PrintRoll;
            m_Pv.ScissorsBmp = Properties.Resources.IDB_Scissors;

            // The timer must exist before any combo box is filled, because filling them can raise
            // change handlers that read or set m_Timer.
            InitTimer();        //タイマ初期化
            InitTitle();        //タイトル初期化

            // The label texts must be in place before InitPrinterCombo. Its change handler can
            // reach UpdatePrinterSettingLabel and ListViewDraw, and those compare label text with
            // the unknown marker.
            InitLabel();        //ラベル初期化
            InitListView();     //ListView初期化
            // Clears any user override so the first display shows what the printer itself reports.
            InitPrinterSetting();   //プリンタ設定初期化

            // Selecting the printer can raise PrinterSelectComboBox_SelectedIndexChanged, which
            // builds the layout panels itself. That is why InitPrintLayout is safe to call again
            // just below.
            InitPrinterCombo(); //プリンタ選択コンボボックス初期化

            // Status and settings are refreshed for the printer just selected, so the labels show
            // that printer's roll, media and ink.
            m_PrnStatus.UpdateStatus();             //プリンタ状態更新
            m_DataManager.UpdatePrinterSetting();   //プリンタ設定更新
            UpdatePrinterSettingLabel();            //プリンタ設定表示

            // Must run before InitLayoutCombo. Selecting the first layout item raises
            // LayoutSelectComboBox_SelectedIndexChanged, and SwitchLayoutDialog then dereferences
            // dlgRoll, dlgDefine and dlgUser without null checks.
            InitPrintLayout();  //印刷レイアウトダイアログ初期化

            InitLayoutCombo();  //印刷レイアウトコンボボックス初期化

            // Comes after the layout combo because InitCutCombo reads dlgDefine.Visible and
            // dlgRoll.Visible to decide whether borderless is offered.
            InitCutCombo();     //切り方コンボボックス初期化
            InitQualityCombo(); //印刷品質コンボボックス初期化

            // Matches the designer's starting value of 1 in CopyUpDown. Setting the same value
            // again would not raise ValueChanged, so the Office side is set here directly.
            m_OfficeApp.Copies = 1;
            InitPrintRange();   //印刷範囲ラベル初期化

            // The box starts unchecked, so this assignment raises no CheckedChanged event. The
            // manager's Preview flag is therefore reset explicitly on the next line.
            PreviewCheckBox.Checked = false;
            m_DataManager.Preview = false;
            // Builds the warning list and decides whether the Print button starts enabled.
            ListViewDraw();     //警告表示
            DrawPreview();      //プレビュー表示

            // Polling starts only after the whole dialog is built, so the first tick comes 10
            // seconds after Load finishes.
            m_Timer.Start();    //タイマスタート時間戻る
        }

        /// <summary>
        /// タイマ処理初期化
        /// </summary>
        private void InitTimer()
        {
            // This is the WinForms timer, so Tick runs on the UI thread and its handlers may touch
            // controls directly.
            m_Timer = new Timer();
            // Each tick first re-reads printer status and settings.
            m_Timer.Tick += new EventHandler(PrinterStatus_Update);
            // Each tick then re-runs the layout handler: it switches panels, refreshes the layout,
            // rebuilds the cut list and redraws the warnings and preview.
            m_Timer.Tick += new EventHandler(LayoutSelectComboBox_SelectedIndexChanged);
            // The interval is in milliseconds, so the handlers run every 10 seconds.
            m_Timer.Interval = 10000;
            // Kept off until the end of Load. PrinterSelectComboBox_SelectedIndexChanged saves and
            // restores this flag, so it stays off during setup.
            m_Timer.Enabled = false;
        }

        /// <summary>
        /// ラベル初期化
        /// </summary>
        private void InitLabel()
        {
            // The window caption reuses the text of the plug-in's print button.
            this.Text = Properties.Resources.IDS_CAPTION_PRINT_BUTTON;

            RollPaperWidthLabel.Text = Properties.Resources.IDS_LABEL_ROLL_PAPER_WIDTH;
            PrinterLabel.Text = Properties.Resources.IDS_LABEL_PRINTER;
            MediaTypeLabel.Text = Properties.Resources.IDS_LABEL_MEDIA_TYPE;
            InkTypeLabel.Text = Properties.Resources.IDS_LABEL_INK_TYPE;
            PrintQualityLabel.Text = Properties.Resources.IDS_LABEL_PRINT_QUALITY;
            AutoCutLabel.Text = Properties.Resources.IDS_LABEL_AUTO_CUT;
            PrintRangeLabel.Text = Properties.Resources.IDS_LABEL_PRINT_RANGE;
            TotalPageLabel.Text = Properties.Resources.IDS_LABEL_PAGE_NUMBER;
            CopiesLabel.Text = Properties.Resources.IDS_LABEL_COPIES;
            ReduceEnlargeLabel.Text = Properties.Resources.IDS_LABEL_LAYOUT;

            PreviewCheckBox.Text = Properties.Resources.IDS_CAPTION_PREVIEW_CHECK;
            PrinterSettingChangeButton.Text = Properties.Resources.IDS_CAPTION_PRINTER_SETTING_CHANGE;
            PrintRangeChangeButton.Text = Properties.Resources.IDS_CAPTION_PRINT_RANGE_CHANGE;

            ShowHelpButton.Text = Properties.Resources.IDS_CAPTION_HELP_BUTTON;
            OKButton.Text = Properties.Resources.IDS_CAPTION_PRINT;
            CloseButton.Text = Properties.Resources.IDS_CAPTION_CANCEL;
        }

        /// <summary>
        /// リストビュー初期化
        /// </summary>
        private void InitListView()
        {
            // Index 0 is the error icon and index 1 the warning icon. ListViewDraw chooses the
            // image by exactly these indexes.
            EWIconList.Images.Add(SystemIcons.Error);
            EWIconList.Images.Add(SystemIcons.Warning);

            // The list has no visible header (HeaderStyle None), so this single column only gives
            // the items a width. ListViewDraw later sets its width to -1.
            ColumnHeader h = new ColumnHeader();
            h.Width = EWListView.Width;
            EWListView.Columns.Add(h);
        }


        /// <summary>
        /// タイトル初期化
        /// </summary>
        private void InitTitle()
        {
            // Each title image is scaled to its picture box size, so the caption is drawn at
            // screen size and not at the resource size.
            Bitmap psBmp = new Bitmap(Properties.Resources.IDB_TitlePrinterSetting, PrinterSettingPictureBox.Width, PrinterSettingPictureBox.Height);
            Bitmap lBmp = new Bitmap(Properties.Resources.IDB_TitleLayout, LayoutPictureBox.Width, LayoutPictureBox.Height);
            Bitmap pgBmp = new Bitmap(Properties.Resources.IDB_TitlePageSetting, PageSettingPictureBox.Width, PageSettingPictureBox.Height);

            // Captions read as a step prefix, a number and the section name, for example step text
            // followed by "1 : " and the printer-setting name.
            string psStr = Properties.Resources.IDS_LABEL_STEP + "1 : " + Properties.Resources.IDS_PRINTER_SETTING;
            string lStr = Properties.Resources.IDS_LABEL_STEP + "2 : " + Properties.Resources.IDS_LAYOUT;
            string pgStr = Properties.Resources.IDS_LABEL_STEP + "3 : " + Properties.Resources.IDS_PAGE_SETTING;

            // DrawString draws on the bitmap it is given and returns that same object.
            PrinterSettingPictureBox.Image = DrawString(psBmp, psStr);
            LayoutPictureBox.Image = DrawString(lBmp, lStr);
            PageSettingPictureBox.Image = DrawString(pgBmp, pgStr);
        }

        /// <summary>
        /// タイトルに文字列追加
        /// </summary>
        /// <param name="bmp">ビットマップ</param>
        /// <param name="str">文字列</param>
        /// <returns>ビットマップ</returns>
        private static Bitmap DrawString(Bitmap bmp, string str)
        {
            // Any drawing failure is swallowed, so the caller still gets the bitmap, left without
            // text.
            try
            {
                using (Font font = new Font("Arial", 10, FontStyle.Bold))
                using (StringFormat format = new StringFormat())
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Text is left-aligned and centered vertically within the whole bitmap.
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;

                    RectangleF rec = new RectangleF(0, 0, bmp.Width, bmp.Height);
                    g.DrawString(str, font, Brushes.Black, rec, format);
                }
            }
            catch
            {
            }
            return bmp;
        }

        /// <summary>
        /// 印刷範囲初期化
        /// </summary>
        private void InitPrintRange()
        {
            // Each host application starts on its narrowest range: the selected sheet in Excel,
            // the current page in Word, the current slide otherwise.
            switch (m_OfficeApp.ApplicationType)
            {
                case OfficeApp.AppType.Excel:
                    m_OfficeApp.PrintRangeType = ExcelManager.ExcelPrintRangeType.SelectedSeet;
                    break;
                case OfficeApp.AppType.Word:
                    m_OfficeApp.PrintRangeType = Word.WdPrintOutRange.wdPrintCurrentPage;
                    break;
                case OfficeApp.AppType.PowerPoint:
                // Any unrecognized application type is treated as PowerPoint, here and in the
                // other application switches.
                default:
                    m_OfficeApp.PrintRangeType = PpPrintRangeType.ppPrintCurrent;
                    break;
            }

            // Refreshes both the range caption and the total page count for the new range.
            UpdatePrintRangeLabel();
        }

        /// <summary>
        /// 印刷範囲ボタン イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintRangeChangeButton_Click(object sender, EventArgs e)
        {
            // Stopped so no status refresh runs while the modal range dialog is open.
            m_Timer.Stop();

            try
            {
                switch (m_OfficeApp.ApplicationType)
                {
                    case OfficeApp.AppType.Excel:
                        // PrintRangeType is stored untyped and cast to the host's own enum.
                        // Excel's dialog takes only the range type, because no page list applies
                        // to sheets.
                        using (ExcelPrintRangeDlg dlg = new ExcelPrintRangeDlg((ExcelManager.ExcelPrintRangeType)m_OfficeApp.PrintRangeType))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // Only the range type comes back from the Excel dialog;
                                // RangeOfPages is left as it was.
                                m_OfficeApp.PrintRangeType = dlg.PrintRangeType;
                            }
                        }
                        break;
                    case OfficeApp.AppType.Word:
                        // Word and PowerPoint dialogs also get the page-list text and PaperNumber,
                        // and return both a type and a page list.
                        using (WordPrintRangeDlg dlg = new WordPrintRangeDlg((Word.WdPrintOutRange)m_OfficeApp.PrintRangeType,
                            m_OfficeApp.RangeOfPages, m_OfficeApp.PaperNumber))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                m_OfficeApp.PrintRangeType = dlg.PrintRangeType;
                                m_OfficeApp.RangeOfPages = dlg.RangeOfPages;
                            }
                        }
                        break;
                    case OfficeApp.AppType.PowerPoint:
                    default:
                        using (PptPrintRangeDlg dlg = new PptPrintRangeDlg((PpPrintRangeType)m_OfficeApp.PrintRangeType,
                            m_OfficeApp.RangeOfPages, m_OfficeApp.PaperNumber))
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                m_OfficeApp.PrintRangeType = dlg.PrintRangeType;
                                m_OfficeApp.RangeOfPages = dlg.RangeOfPages;
                            }
                        }
                        break;
                }
            }
            catch
            {
            }

            // Runs even after a cancel or a swallowed exception, so the label always matches what
            // is stored in m_OfficeApp.
            UpdatePrintRangeLabel();
            // Restarting resets the timer, so the next poll comes a full interval after the dialog
            // closes.
            m_Timer.Start();
        }

        /// <summary>
        /// 印刷範囲ラベル更新
        /// </summary>
        private void UpdatePrintRangeLabel()
        {
            // The label shows a fixed caption for "all" and "current", and for a page or slide
            // range it shows the user's range text itself.
            switch (m_OfficeApp.ApplicationType)
            {
                case OfficeApp.AppType.Excel:
                    if (((ExcelManager.ExcelPrintRangeType)m_OfficeApp.PrintRangeType) == ExcelManager.ExcelPrintRangeType.AllBook)
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_ALL_BOOK_RADIO;
                    else
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_SELECTED_SHEET_RADIO;
                    break;
                case OfficeApp.AppType.Word:
                    if (((Word.WdPrintOutRange)m_OfficeApp.PrintRangeType) == Word.WdPrintOutRange.wdPrintAllDocument)
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_ALL_PAGE_RADIO;
                    else if (((Word.WdPrintOutRange)m_OfficeApp.PrintRangeType) == Word.WdPrintOutRange.wdPrintRangeOfPages)
                        SelectedPrintRangeLabel.Text = m_OfficeApp.RangeOfPages;
                    else
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_CURRENT_PAGE_RADIO;
                    break;
                case OfficeApp.AppType.PowerPoint:
                default:
                    if (((PpPrintRangeType)m_OfficeApp.PrintRangeType) == PpPrintRangeType.ppPrintAll)
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_ALL_SLIDE_RADIO;
                    else if (((PpPrintRangeType)m_OfficeApp.PrintRangeType) == PpPrintRangeType.ppPrintSlideRange)
                        SelectedPrintRangeLabel.Text = m_OfficeApp.RangeOfPages;
                    else
                        SelectedPrintRangeLabel.Text = Properties.Resources.IDS_CAPTION_CURRENT_SLIDE_RADIO;
                    break;
            }

            // The total comes from m_OfficeApp for the range now stored, followed by the page unit
            // text.
            SelectedTotalPageLabel.Text = m_OfficeApp.TotalPrintPages().ToString() + " " + Properties.Resources.IDS_LABEL_PAGE;
        }

        /// <summary>
        /// プリンタコンボボックス初期化
        /// </summary>
        private void InitPrinterCombo()
        {
            // The plug-in's printer list is matched against Office's active printer name, so the
            // dialog opens on that printer when it is supported.
            string defaultPrinter = m_OfficeApp.GetActivePrinter();
            foreach (string printer in m_DataManager.PlugInSupportPrinters)
            {
                PrinterSelectComboBox.Items.Add(printer);
                if (defaultPrinter == printer)
                {
                    // ActivePrinter is assigned before Text. When setting Text raises
                    // SelectedIndexChanged, the handler then sees no change and skips its full
                    // refresh.
                    m_DataManager.ActivePrinter = printer;
                    PrinterSelectComboBox.Text = printer;
                }
            }

            // When Office's printer is not in the list, the first supported printer is used. An
            // empty list leaves the combo and ActivePrinter untouched.
            if (PrinterSelectComboBox.Items.Count > 0 && PrinterSelectComboBox.Text.Length == 0)
            {
                // Here the index is set before ActivePrinter, unlike the matching branch above.
                // The change handler can therefore see a different printer and run its full
                // refresh.
                PrinterSelectComboBox.SelectedIndex = 0;
                m_DataManager.ActivePrinter = PrinterSelectComboBox.Text;
            }
        }

        /// <summary>
        /// プリンタコンボボックス イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrinterSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection events that do not change the printer, such as the one raised
            // while InitPrinterCombo sets Text.
            if (m_DataManager.ActivePrinter != PrinterSelectComboBox.Text)
            {
                // The previous timer state is put back afterwards. During Load the timer is still
                // off and stays off.
                bool bOldUpdateFlag = m_Timer.Enabled;
                m_Timer.Enabled = false;

                m_DataManager.ActivePrinter = PrinterSelectComboBox.Text;
                // Status and settings are re-read for the new printer before anything is redrawn.
                m_PrnStatus.UpdateStatus();
                m_DataManager.UpdatePrinterSetting();

                // A user override of roll or media belongs to the old printer, so it is dropped.
                InitPrinterSetting();     //プリンタ設定リセット
                // The layout panels are re-initialized because the roll width, and so the size
                // lists and limits, may differ on the new printer.
                InitPrintLayout();        //印刷レイアウトダイアログリセット

                // Passing true rebuilds the quality list, since a new printer has its own
                // qualities.
                UpdateDialog(true);

                m_Timer.Enabled = bOldUpdateFlag;
            }
        }

        /// <summary>
        /// 更新タイマ イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrinterStatus_Update(object sender, EventArgs e)
        {
            // Stopped for the update and restarted at the end, so a slow status query cannot
            // overlap the next tick.
            m_Timer.Stop();

            // The roll and media IDs from before the refresh are kept so the code can tell if the
            // loaded paper changed.
            int oldRollWidthId = m_DataManager.ActiveRoll;
            int oldMediaType = m_DataManager.MediaTypeId;

            //プリンタ状態、プリンタ設定更新
            m_PrnStatus.UpdateStatus();
            m_DataManager.UpdatePrinterSetting();

            //メディア幅、メディア種類が変更されているか確認
            bool bMediaChanged = false;
            // With a user override in force, a change on the printer does not reset the quality
            // list, because the user's choice drives it.
            if (!m_bUserSettingFlag)
            {
                // A roll change and a media change have the same effect; either one rebuilds the
                // quality list.
                if (oldRollWidthId != m_DataManager.ActiveRoll)
                {
                    bMediaChanged = true;
                }
                else if (oldMediaType != m_DataManager.MediaTypeId)
                {
                    bMediaChanged = true;
                }
            }

            //ダイアログ更新
            UpdateDialog(bMediaChanged);

            m_Timer.Start();
        }

        /// <summary>
        /// ダイアログ更新
        /// </summary>
        /// <param name="bMediaChanged">メディア種類変更チェック</param>
        private void UpdateDialog(bool bMediaChanged)
        {
            // Pushes any user override into the driver settings first, so the labels and lists
            // built next read the chosen roll and media.
            UpdateDrvSetting();

            UpdatePrinterSettingLabel();       //印刷時の情報表示 更新
            UpdateLayout();             //印刷レイアウト入力ダイアログ 更新

            // The quality list is rebuilt only when the media changed. Otherwise the user's
            // current quality choice is kept.
            if (bMediaChanged)
            {
                InitQualityCombo();     //印刷品質コンボボックス初期化
            }
            // Always rebuilt, because whether borderless is offered depends on the roll width and
            // the layout.
            InitCutCombo();             //切り方コンボボックス初期化
            ListViewDraw();             //リストビュー表示 更新
            DrawPreview();              //プレビュー表示 更新
        }

        /// <summary>
        /// プリンタ設定反映
        /// </summary>
        private void UpdateDrvSetting()
        {
            // With no user override the driver settings are left as the printer reports them.
            if (m_bUserSettingFlag)
            {
                if (m_DrvSetting.RollSizeID != m_nUserRollWidthId)
                {
                    // AutoRotate is forced on only while the roll size is written, then restored,
                    // so the setting the user sees does not change.
                    bool autoRotate = m_DrvSetting.AutoRotate;
                    m_DrvSetting.AutoRotate = true;
                    m_DrvSetting.RollSizeID = m_nUserRollWidthId;
                    m_DrvSetting.AutoRotate = autoRotate;
                }
                if (m_DrvSetting.MediaID != m_nUserMediaTypeId)
                {
                    // Written only when it differs, as with the roll size.
                    m_DrvSetting.MediaID = m_nUserMediaTypeId;
                }
            }
        }

        /// <summary>
        /// プリンタ設定初期状態セット
        /// </summary>
        private void InitPrinterSetting()
        {
            // A zero ID means nothing was chosen. PrinterSettingChangeButton_Click and
            // SettingWarning treat zero that way.
            m_bUserSettingFlag = false;
            m_nUserRollWidthId = 0;
            m_nUserMediaTypeId = 0;
            m_nUserInkTypeId = 0;
        }

        /// <summary>
        /// プリンタ設定変更ボタン イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrinterSettingChangeButton_Click(object sender, EventArgs e)
        {
            // Stopped so the modal settings dialog is not disturbed by a status refresh; it
            // restarts after the dialog, even on cancel or error.
            m_Timer.Stop();

            try
            {
                // The dialog starts from the current override, or from zeros when there is none.
                using (PrinterSettingDlg dlg = new PrinterSettingDlg(m_bUserSettingFlag,
                    m_nUserRollWidthId, m_nUserMediaTypeId, m_nUserInkTypeId))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        int newRollWidthId = dlg.RollWidthId;   //選択中のロールサイズID
                        int newMediaTypeId = dlg.MediaTypeId;   //選択中のメディアID
                        int newInkTypeId = dlg.InkTypeId;       //選択中のインクタイプID

                        bool bRollWidthChanged = false;
                        bool bMediaTypeChanged = false;

                        // A zero ID from the dialog means "no choice", so it never replaces an
                        // earlier override.
                        if (newRollWidthId != 0 && newRollWidthId != m_nUserRollWidthId)
                        {
                            bRollWidthChanged = true;
                            m_nUserRollWidthId = newRollWidthId;
                        }

                        // The ink ID is taken only together with a new media ID. Changing just the
                        // ink, without the media, is not recorded.
                        if (newMediaTypeId != 0 && newMediaTypeId != m_nUserMediaTypeId)
                        {
                            bMediaTypeChanged = true;
                            m_nUserMediaTypeId = newMediaTypeId;
                            m_nUserInkTypeId = newInkTypeId;  //インクは必ず選択可能となっている
                        }

                        // The override flag is set only when roll or media actually changed. Once
                        // set, it stays until InitPrinterSetting clears it after a printer change.
                        if (bRollWidthChanged || bMediaTypeChanged)
                        {
                            m_bUserSettingFlag = true;
                            // The quality list is rebuilt only for a media change. A roll-only
                            // change keeps the current quality.
                            UpdateDialog(bMediaTypeChanged);
                        }
                    }
                }
            }
            catch
            {
            }
            m_Timer.Start();
        }

        /// <summary>
        /// プリンタ設定ラベル更新
        ///  (ユーザ入力チェック)
        /// </summary>
        private void UpdatePrinterSettingLabel()
        {
            // Stays 0 when the media is unknown. That hides the ink row on printers with 1 to 5
            // cartridges.
            int inkTypeSelectCount = 0;

            if (!m_bUserSettingFlag)
            {
                // Without an override, names come from the IDs the printer reports.
                string rollWidthName = m_DrvSpec.ToRollSizeName(m_DataManager.RollWidthId);
                string mediaName = m_DrvSpec.ToMediaName(m_DataManager.MediaTypeId);

                string inkName = "";
                // An inkset ID of 0 means none is chosen, so the ink name stays empty and is shown
                // as unknown.
                int nInkSetId = m_DataManager.GetPrinterMediaInksetID();
                if (nInkSetId != 0)
                    inkName = m_DrvSpec.ToInksetName(nInkSetId);   //インクセットが選択されていれば、そのインク名を取得、いなければ空文字

                // Empty names are replaced with the unknown marker. SetUnknownError later tests
                // the labels for exactly that text to raise errors.
                SelectedRollWidthLabel.Text = (rollWidthName.Length != 0) ? rollWidthName : Properties.Resources.IDS_UNKNOWN;
                SelectedMediaTypeLabel.Text = (mediaName.Length != 0) ? mediaName : Properties.Resources.IDS_UNKNOWN;
                SelectedInkTypeLabel.Text = (inkName.Length != 0) ? inkName : Properties.Resources.IDS_UNKNOWN;

                if (mediaName.Length != 0)
                {
                    // Uses the label text as the media name. This is safe here because the label
                    // was just set to the non-empty mediaName.
                    inkTypeSelectCount = m_DrvSpec.GetInksetList(SelectedMediaTypeLabel.Text).Count;
                }
            }
            else
            {
                // With an override, the names come from the user's IDs and no unknown marker is
                // substituted. SetUnknownError therefore cannot flag these labels while the
                // override is active.
                SelectedRollWidthLabel.Text = m_DrvSpec.ToRollSizeName(m_nUserRollWidthId);
                SelectedMediaTypeLabel.Text = m_DrvSpec.ToMediaName(m_nUserMediaTypeId);
                SelectedInkTypeLabel.Text = m_DrvSpec.ToInksetName(m_nUserInkTypeId);

                inkTypeSelectCount = m_DrvSpec.GetInksetList(SelectedMediaTypeLabel.Text).Count;
            }

            //1個 or 2個以上のインクセットが設定できるか
            int nInkCartridgeCount = m_PrnStatus.InkCartridgeCount;
            // A cartridge count from 1 to 5 takes the first branch. A count of 0 or more than 5
            // takes the second.
            if (nInkCartridgeCount != 0 && nInkCartridgeCount <= 5)
            {   // MVAの場合はインクセットを表示する
                // The ink row is shown only when the media allows two or more inksets, since
                // otherwise there is nothing to tell apart.
                if (inkTypeSelectCount >= 2)
                {
                    SelectedInkTypeLabel.Visible = true;
                    InkTypeLabel.Visible = true;
                }
                else
                {
                    SelectedInkTypeLabel.Visible = false;
                    InkTypeLabel.Visible = false;
                }
            }
            else
            {   //MVA以外はインクセットの自動切り換えのみ表示する
                // For other printers the ink row is shown exactly when the driver switches inksets
                // automatically.
                SelectedInkTypeLabel.Visible = m_DrvSpec.IsInksetAutoSelect();
                InkTypeLabel.Visible = m_DrvSpec.IsInksetAutoSelect();
            }
        }

        /// <summary>
        /// 印刷品質コンボボックス初期化
        /// </summary>
        private void InitQualityCombo()
        {
            // Clearing also drops the current selection, so a quality is reselected below.
            PrintQualityChangeComboBox.Items.Clear();

            // The list is filled only when a media is known, either from the override or from a
            // non-zero media ID reported by the printer.
            if (m_bUserSettingFlag || m_DataManager.MediaTypeId != 0)
            {
                try
                {
                    // The driver's current quality is marked as selected. Setting Text on this
                    // drop-down list selects the item, which raises SelectedIndexChanged and
                    // copies that ID into m_DataManager.QualityId.
                    int nCurQualityId = m_DrvSetting.QualityID;
                    foreach (string s in m_DrvSpec.QualityList)
                    {
                        PrintQualityChangeComboBox.Items.Add(s);
                        if (m_DrvSpec.ToQualityID(s) == nCurQualityId)
                        {
                            PrintQualityChangeComboBox.Text = s;
                        }
                    }
                }
                catch
                {
                    // A failure part-way through leaves no half-filled list; the unknown item is
                    // used instead.
                    PrintQualityChangeComboBox.Items.Clear();
                }
            }

            // Reached for unknown media or a failed fill, so the combo is never left empty.
            if (PrintQualityChangeComboBox.Items.Count == 0)
            {
                try
                {
                    PrintQualityChangeComboBox.Items.Add(Properties.Resources.IDS_UNKNOWN);
                    // Selecting the unknown item raises the change handler, but that handler
                    // ignores the unknown text, so QualityId keeps its earlier value.
                    PrintQualityChangeComboBox.SelectedIndex = 0;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 印刷品質コンボボックス イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintQualityChangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectString = PrintQualityChangeComboBox.Text;
            // The unknown placeholder has no quality ID and is not passed to ToQualityID.
            if (selectString != Properties.Resources.IDS_UNKNOWN)
            {
                m_DataManager.QualityId = m_DrvSpec.ToQualityID(selectString);
            }
        }

        /// <summary>
        /// 印刷レイアウトコンボボックス初期化
        /// </summary>
        private void InitLayoutCombo()
        {
            try
            {
                // The order of the items is not used for matching; every check elsewhere compares
                // the selected text with these resource strings.
                LayoutSelectComboBox.Items.Add(Properties.Resources.IDS_LAYOUT_ROLL);
                LayoutSelectComboBox.Items.Add(Properties.Resources.IDS_LAYOUT_DEFINE);
                LayoutSelectComboBox.Items.Add(Properties.Resources.IDS_LAYOUT_USER);

                // Excel gets three layout choices and the other hosts four, because "same size" is
                // not offered for Excel.
                if (m_OfficeApp.ApplicationType != OfficeApp.AppType.Excel)
                {
                    LayoutSelectComboBox.Items.Add(Properties.Resources.IDS_LAYOUT_SAME);
                }

                if (LayoutSelectComboBox.Items.Count > 0)
                {
                    // Raises LayoutSelectComboBox_SelectedIndexChanged, which needs all three
                    // layout panels to exist already.
                    LayoutSelectComboBox.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 印刷レイアウトダイアログ初期化
        /// </summary>
        private void InitPrintLayout()
        {
            //Create if needed
            if (dlgRoll == null)
            {
                // The panels are created only once per dialog and reused. Their event handlers are
                // attached only here, so they are never attached twice.
                dlgRoll = new FitToRollSizeDlg();
                InitPrintLayoutDlg(dlgRoll);
                // Switching between vertical and horizontal in the roll panel redraws the warnings
                // and preview through dlgRoll_VerticalRadioChange.
                dlgRoll.FitToRollVerticalRadioChange += new EventHandler(dlgRoll_VerticalRadioChange);
            }

            //Always recreate ( size of document possibly changed ).
            dlgRoll.Init(m_OfficeApp.Vertical, m_OfficeApp.PaperWidth, m_OfficeApp.PaperHeight);


            //Get roll width (0.1 mm) including the roll edge margin.
            int nRollWidth = LayoutRollWidth();

            //Create if needed
            if (dlgDefine == null)
            {
                // The defined-size panel lists the page sizes that fit on the current roll.
                dlgDefine = new FitToDefineSizeDlg();
                InitPrintLayoutDlg(dlgDefine);
                dlgDefine.FitToDefinePaperSizeChange += new EventHandler(dlgDefine_FitToDefinePaperSizeChange);
            }

            //Always recreate ( size of document possibly changed ).
            dlgDefine.InitDefineSizeComboBox(m_DrvSpec.ToPageSizeListFromRollWidth(nRollWidth), "");


            //Create if needed
            if (dlgUser == null)
            {
                //ユーザー指定
                dlgUser = new FitToUserSizeDlg();
                // Besides the completed-change event, the user-size panel raises
                // FitToUserPaperSizeChangeNow while the user is typing; that handler pauses the
                // timer.
                InitPrintLayoutDlg(dlgUser);
                dlgUser.FitToUserPaperSizeChange += new EventHandler(dlgUser_FitToUserPaperSizeChange);
                dlgUser.FitToUserPaperSizeChangeNow += new EventHandler(dlgUser_FitToUserPaperSizeChangeNow);
            }

            int minWidth = 0;
            int minHeight = 0;
            int maxWidth = 0;
            int maxHeight = 0;
            // The out parameters come in the order height then width for the minimum, then height
            // then width for the maximum.
            m_DrvSpec.GetUserDefinedPaperSizeRange(out minHeight, out minWidth, out maxHeight, out maxWidth);

            Size minSize = new Size(minWidth, minHeight);
            Size maxSize = new Size(maxWidth, maxHeight);

            Size docSize;
            // For a vertical document the size is passed as width by height. Otherwise the two are
            // swapped, so the panel always gets the document in its printed orientation.
            if (m_OfficeApp.Vertical)
            {
                docSize = new Size(m_OfficeApp.PaperWidth, m_OfficeApp.PaperHeight);
            }
            else
            {
                docSize = new Size(m_OfficeApp.PaperHeight, m_OfficeApp.PaperWidth);
            }

            //Always recreate ( size of document possibly changed ).
            dlgUser.Init(nRollWidth, minSize, maxSize, docSize);
        }

        /// <summary>
        /// 印刷レイアウトダイアログ初期化
        /// </summary>
        /// <param name="dlg">フォーム</param>
        private void InitPrintLayoutDlg(Form dlg)
        {
            // Each panel is placed one pixel below ReduceEnlargeLabel and indented 22 pixels to
            // the right of it. All three share this spot, and SwitchLayoutDialog shows one at a
            // time.
            dlg.Top = ReduceEnlargeLabel.Location.Y + ReduceEnlargeLabel.Size.Height + 1;
            dlg.Left = ReduceEnlargeLabel.Location.X + 22;

            // A Form must have TopLevel set to false before it can be added as a child control;
            // WinForms rejects a top-level form in Controls.
            dlg.TopLevel = false;
            try
            {
                this.Controls.Add(dlg);
            }
            catch
            {
            }
            // Keeps the panel above the form's other controls where they overlap.
            dlg.BringToFront();
        }

        /// <summary>
        /// 印刷レイアウトダイアログ更新
        /// </summary>
        private void UpdateLayout()
        {
            // The roll width is read once and shared by the defined-size and user-size refreshes.
            int rollWidth = LayoutRollWidth();

            //ロールにあわせるダイアログ処理
            if (dlgRoll != null && dlgRoll.Visible)
            {
                UpdateLayoutRoll();
            }
            //定義サイズにあわせるダイアログ処理
            else if (dlgDefine != null && dlgDefine.Visible)
            {
                UpdateLayoutDefine(rollWidth);
            }
            //ユーザー指定サイズにあわせるダイアログ処理
            else if (dlgUser != null && dlgUser.Visible)
            {
                int minWidth = 0;
                int minHeight = 0;
                int maxWidth = 0;
                int maxHeight = 0;
                // The limits are re-read because a printer change can alter them.
                m_DrvSpec.GetUserDefinedPaperSizeRange(out minHeight, out minWidth, out maxHeight, out maxWidth);

                Size minSize = new Size(minWidth, minHeight);
                Size maxSize = new Size(maxWidth, maxHeight);

                UpdateLayoutUser(rollWidth, minSize, maxSize);
            }
        }

        /// <summary>
        /// レイアウト用幅取得
        /// </summary>
        /// <returns>幅</returns>
        private int LayoutRollWidth()
        {
            // The user's roll is used when an override is active, otherwise the printer's. The
            // same choice appears in InitCutCombo and OKButton_Click.
            int nRollWidthId = (m_bUserSettingFlag) ? m_nUserRollWidthId : m_DataManager.RollWidthId;

            int width = 0;
            // Only the out width is used; the name returned is discarded. An unknown roll gives
            // width 0.
            m_DrvSpec.ToRollSizeName(nRollWidthId, out width);
            if (width != 0)
            {
                // For example, the 24 inch roll (6036) becomes 6096 after the margin is added.
                width += PlugInDataManager.ROLL_EDGE;
            }
            // Returns 0 for an unknown roll. DrawPreview and SetPaperSizeError treat 0 as "nothing
            // to check or draw".
            return width;
        }

        /// <summary>
        /// 印刷レイアウト コンボボックス イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LayoutSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs from the timer every 10 seconds, so the visible panel and the dependent
            // controls are re-synced even without a user change.
            SwitchLayoutDialog();  //変更したダイアログに切り換える

            UpdateLayout();       //ダイアログ更新
            // The cut list depends on which panel is visible, so it is rebuilt after the switch.
            InitCutCombo();       //切り方コンボボックス初期化
            ListViewDraw();       //リストビュー表示 更新
            DrawPreview();        //プレビュー表示 更新
        }

        /// <summary>
        /// 印刷レイアウト ダイアログ切り替え
        /// </summary>
        private void SwitchLayoutDialog()
        {
            // Stays empty if the combo text matches none of the four choices. The tooltip is then
            // cleared and no panel visibility changes.
            string tooltipText = "";

            //ロールにあわせる
            if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
            {
                //ダイアログ切り替え
                dlgRoll.Visible = true;
                // TopMost is set together with Visible. Only the shown panel is marked topmost.
                dlgRoll.TopMost = true;
                dlgDefine.Visible = false;
                dlgDefine.TopMost = false;
                dlgUser.Visible = false;
                dlgUser.TopMost = false;
                tooltipText = Properties.Resources.IDS_TOOLTIP_FIT_TO_ROLL;
            }
            //定義サイズにあわせる
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_DEFINE)
            {
                //ダイアログ切り替え
                dlgRoll.Visible = false;
                dlgRoll.TopMost = false;
                dlgDefine.Visible = true;
                dlgDefine.TopMost = true;
                dlgUser.Visible = false;
                dlgUser.TopMost = false;
                tooltipText = Properties.Resources.IDS_TOOLTIP_FIT_TO_DEFINE;
            }
            //ユーザー指定サイズにあわせる
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_USER)
            {
                //ダイアログ切り替え
                dlgRoll.Visible = false;
                dlgRoll.TopMost = false;
                dlgDefine.Visible = false;
                dlgDefine.TopMost = false;
                dlgUser.Visible = true;
                dlgUser.TopMost = true;
                tooltipText = Properties.Resources.IDS_TOOLTIP_FIT_TO_USER;
            }
            //同じ（拡大縮小なし）
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_SAME)
            {
                //ダイアログ切り替え
                dlgRoll.Visible = false;
                dlgRoll.TopMost = false;
                dlgDefine.Visible = false;
                dlgDefine.TopMost = false;
                dlgUser.Visible = false;
                dlgUser.TopMost = false;
                tooltipText = Properties.Resources.IDS_TOOLTIP_NOENLARGE;
            }
            // The tooltip on the layout combo describes the chosen mode.
            ReduceEnlargeToolTip.SetToolTip(LayoutSelectComboBox, tooltipText);
        }

        /// <summary>
        /// ロールに合わせるのダイアログ更新処理
        /// </summary>
        private static void UpdateLayoutRoll()
        {
            //なし
        }

        /// <summary>
        /// 定義サイズにあわせるのダイアログ更新処理
        /// </summary>
        /// <param name="nRollWidth">ロール幅</param>
        private void UpdateLayoutDefine(int nRollWidth)
        {
            // Rebuilds the size list for the new roll width using the overload without a
            // preselected size.
            dlgDefine.InitDefineSizeComboBox(m_DrvSpec.ToPageSizeListFromRollWidth(nRollWidth));
        }

        /// <summary>
        /// ユーザー指定サイズのダイアログ更新処理
        /// </summary>
        /// <param name="nRollWidth">ロール幅</param>
        /// <param name="sMin">最小値</param>
        /// <param name="sMax">最大値</param>
        private void UpdateLayoutUser(int nRollWidth, Size sMin, Size sMax)
        {
            // Re-initializes only the roll width and limits. The document size given in
            // InitPrintLayout is not passed again.
            dlgUser.Init(nRollWidth, sMin, sMax);
        }

        /// <summary>
        /// 切り方コンボボックス初期化
        /// </summary>
        private void InitCutCombo()
        {
            try
            {
                // The current choice is saved by text before the list is cleared, so it can be
                // reselected if it is still offered.
                string prevString = AutoCutSelectComboBox.Text;
                AutoCutSelectComboBox.Items.Clear();
                // Edge cut is always the first item and no-cut always the last. Borderless, when
                // offered, sits between them.
                AutoCutSelectComboBox.Items.Add(Properties.Resources.IDS_CUT_EDGE);

                //ページ指定とファイル出力のみ「切り落とし無し」表示(NT側の処理による限定)
                if (!dlgDefine.Visible)
                {
                    // Outside Epic borderless mode, the only condition is whether the driver
                    // supports borderless for this roll.
                    if (!m_DataManager.IsEpicBorderless)
                    {
                        int rollWidthId = (m_bUserSettingFlag) ? m_nUserRollWidthId : m_DataManager.RollWidthId;

                        bool canBorderless = m_DrvSpec.IsSupportRollBorderless(rollWidthId);
                        if (canBorderless)
                        {
                            AutoCutSelectComboBox.Items.Add(Properties.Resources.IDS_CUT_NO_EDGE);
                        }
                    }
                    else if (dlgRoll.Visible && m_OfficeApp.Vertical == dlgRoll.VerticalRadioButtonChecked)
                    {
                        //Epic(EprUsb.exe)のみ
                        int width = LayoutRollWidth();
                        // The width checked includes the roll edge margin added by
                        // LayoutRollWidth.
                        if (m_DataManager.IsEpicBorderlessSize(width))
                        {
                            AutoCutSelectComboBox.Items.Add(Properties.Resources.IDS_CUT_NO_EDGE);
                        }
                    }
                }
                AutoCutSelectComboBox.Items.Add(Properties.Resources.IDS_CUT_NO);

                // Putting back the old text keeps the user's cut choice across refreshes when that
                // choice is still in the list.
                if (prevString.Length != 0)
                {
                    AutoCutSelectComboBox.Text = prevString;
                }

                // Reached when there was no previous choice or it is no longer in the list. Edge
                // cut, the first item, becomes the default.
                if (AutoCutSelectComboBox.Items.Count > 0 && AutoCutSelectComboBox.Text.Length == 0)
                {
                    AutoCutSelectComboBox.SelectedIndex = 0;
                    // CUT_EDGE is the edge-cut code, matching item 0 and the default in
                    // AutoCutSelectComboBox_SelectedIndexChanged. This is set directly because the
                    // SelectedIndexChanged handler skips values equal to AutoCut.
                    m_DataManager.AutoCut = PlugInDataManager.CUT_EDGE;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 切り方コンボボックス イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AutoCutSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cut mode is decided by comparing the shown text with the resource strings.
            string select = AutoCutSelectComboBox.Text;

            // Any other text maps to CUT_EDGE.
            int nAutoCut = PlugInDataManager.CUT_EDGE;   //デフォルトは切り落とし
            if (select == Properties.Resources.IDS_CUT_NO)
            {
                nAutoCut = PlugInDataManager.NO_CUT;
            }
            else if (select == Properties.Resources.IDS_CUT_NO_EDGE)
            {
                nAutoCut = PlugInDataManager.CUT_NO_EDGE;
            }

            // Nothing happens unless the mode actually changes. Reselecting the same mode after a
            // refresh therefore shows no message and skips the redraw.
            if (m_DataManager.AutoCut != nAutoCut)
            {
                if (nAutoCut == PlugInDataManager.CUT_NO_EDGE)
                {
                    // The timer is paused while the modal borderless notice is open, so no refresh
                    // rebuilds the cut list underneath it.
                    m_Timer.Stop();
                    MessageBox.Show(Properties.Resources.IDS_BORDERLESS_MESSAGE,
                        Properties.Resources.IDS_CAPTION_PRINT_BUTTON, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_Timer.Start();
                }
                // The new mode is stored before the preview is redrawn. DrawPreview reads the
                // combo text to decide on cut lines and borderless drawing.
                m_DataManager.AutoCut = nAutoCut;
                DrawPreview();
            }
        }

        /// <summary>
        /// プレビュー表示する イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PreviewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With preview on, the main button reads "Next" instead of "Print". The manager's
            // Preview flag follows the box.
            if (PreviewCheckBox.Checked)
            {
                m_DataManager.Preview = true;
                OKButton.Text = Properties.Resources.IDS_CAPTION_NEXT;
            }
            else
            {
                m_DataManager.Preview = false;
                OKButton.Text = Properties.Resources.IDS_CAPTION_PRINT;
            }
        }

        /// <summary>
        /// 印刷部数 イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CopyUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the spinner value is passed straight to the Office side, so Copies
            // always matches the control.
            m_OfficeApp.Copies = (int)CopyUpDown.Value;
        }

        /// <summary>
        /// 印刷部数 イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CopyUpDown_Leave(object sender, EventArgs e)
        {
            // An empty box shows the last valid value again when focus leaves. Copies keeps that
            // value, since ValueChanged did not fire for the empty text.
            if (CopyUpDown.Text.Length == 0)
            {
                CopyUpDown.Text = CopyUpDown.Value.ToString();
            }
        }

        /// <summary>
        /// 印刷部数 イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CopyUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace arrives in KeyPress as character code 8 and is always allowed, so the user
            // can still delete digits.
            const int BACKSP_CODE = 8;

            if (e.KeyChar == BACKSP_CODE)
            {
                return;
            }
            // Any non-digit is blocked. The checks below still run, but can only block the key,
            // never allow it.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }

            string text = CopyUpDown.Text;
            // Once three characters are present, more typing is blocked, matching the maximum of
            // 999. For example, typing into "123" is blocked even when a digit is selected.
            if (text.Length >= 3)
            {
                e.Handled = true;
            }

            int selectionStart = 0;
            try
            {
                // NumericUpDown has an inner TextBox child; the caret position is read from it.
                foreach (Control c in CopyUpDown.Controls)
                {
                    if (c is TextBox)
                    {
                        TextBox txt = c as TextBox;
                        selectionStart = txt.SelectionStart;
                    }
                }
            }
            catch
            {
            }

            // A zero at the start is blocked. Typing "0" into an empty box, or in front of "5",
            // cannot produce 0 or "05"; the minimum is 1.
            if (e.KeyChar == '0' && selectionStart == 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// キャンセルボタン イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The preview renderer is released when the user cancels; Dispose also releases it if
            // it still exists.
            m_Pv.Dispose();
        }

        /// <summary>
        /// おｋボタン イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // The timer is stopped and the form disabled for the whole print, so no refresh or
            // second click can run during it.
            m_Timer.Stop();
            Enabled = false;

            byte[] aEventData = null;
            // The manager's current AutoRotate is saved, because the roll layout forces it on for
            // this print and it is restored afterwards.
            bool bAutoRotate = m_DataManager.AutoRotate;  //強制縦横回転flag
            PlugInDataManager.BeginPrintErrorType ret = PlugInDataManager.BeginPrintErrorType.UnknownError;

            try
            {
                int nOutputWidth, nOutputHeight;
                // Output size in the same units as the paper size. "Same size" gives 0 by 0 here.
                CalculateOutPutPrintSize(out nOutputWidth, out nOutputHeight);

                // The override values are used when set, otherwise the printer's reported roll and
                // media.
                int rollID = (m_bUserSettingFlag) ? m_nUserRollWidthId : m_DataManager.RollWidthId;
                int mediaID = (m_bUserSettingFlag) ? m_nUserMediaTypeId : m_DataManager.MediaTypeId;
                bool autoRotate = false;
                if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
                {
                    //強制縦横回転 設定
                    m_DataManager.AutoRotate = true;

                    // The local autoRotate is true only in the roll layout, and only when the
                    // document orientation matches the roll panel's vertical choice.
                    if (m_OfficeApp.Vertical == dlgRoll.VerticalRadioButtonChecked)
                    {
                        autoRotate = true;
                    }
                }

                // The quality last copied from the quality combo, or the value that was there
                // before if only the unknown item is shown.
                int printQuality = m_DataManager.QualityId;

                //Log
                try
                {
                    // Event-log record: the printer name as UTF-16 bytes followed by 38 bytes of
                    // fixed fields. There are four 4-byte size fields (document width and height,
                    // output width and height), two 1-byte flags (vertical and autoRotate), then
                    // 4-byte roll, media, quality, cut mode and status code.
                    byte[] printerName = System.Text.Encoding.Unicode.GetBytes(m_DataManager.ActivePrinter);
                    aEventData = new byte[printerName.Length + 38];
                    Array.Copy(printerName, aEventData, printerName.Length);
                    Array.Copy(BitConverter.GetBytes(m_OfficeApp.PaperWidth), 0, aEventData, printerName.Length, 4);
                    Array.Copy(BitConverter.GetBytes(m_OfficeApp.PaperHeight), 0, aEventData, printerName.Length + 4, 4);
                    Array.Copy(BitConverter.GetBytes(nOutputWidth), 0, aEventData, printerName.Length + 8, 4);
                    Array.Copy(BitConverter.GetBytes(nOutputHeight), 0, aEventData, printerName.Length + 12, 4);
                    // BitConverter.GetBytes on a bool gives a single byte, so each flag takes one
                    // byte.
                    Array.Copy(BitConverter.GetBytes(m_OfficeApp.Vertical), 0, aEventData, printerName.Length + 16, 1);
                    Array.Copy(BitConverter.GetBytes(autoRotate), 0, aEventData, printerName.Length + 17, 1);
                    Array.Copy(BitConverter.GetBytes(rollID), 0, aEventData, printerName.Length + 18, 4);
                    Array.Copy(BitConverter.GetBytes(mediaID), 0, aEventData, printerName.Length + 22, 4);
                    Array.Copy(BitConverter.GetBytes(printQuality), 0, aEventData, printerName.Length + 26, 4);
                    Array.Copy(BitConverter.GetBytes(m_DataManager.AutoCut), 0, aEventData, printerName.Length + 30, 4);
                    Array.Copy(BitConverter.GetBytes((int)m_PrnStatus.StatusCode), 0, aEventData, printerName.Length + 34, 4);
                }
                catch
                {
                }

                //出力Sizteはオリジナル、転送時は縦向きで印刷の指定であれば入れ替える。
                ret = m_DataManager.BeginPrint(m_OfficeApp.GetActiveWindowHandle, m_OfficeApp.PaperWidth, m_OfficeApp.PaperHeight,
                                                nOutputWidth, nOutputHeight, m_OfficeApp.Vertical, autoRotate, rollID, mediaID, printQuality);

                if (ret == PlugInDataManager.BeginPrintErrorType.NoError)
                {
                    // Pending window messages are processed before hiding, so the dialog repaints
                    // in its disabled state and then disappears before Office starts printing.
                    System.Windows.Forms.Application.DoEvents();
                    Hide();

                    // Office is pointed at the chosen printer before Print, and put back by
                    // ResetActivePrinter afterwards.
                    m_OfficeApp.SetActivePrinter(m_DataManager.ActivePrinter);
                    m_OfficeApp.Print();

                    // PrintWaitTime is taken as seconds and turned into milliseconds for
                    // Thread.Sleep, which blocks the UI thread for that long.
                    int sleepTime = EnvironmentManager.PrintWaitTime * 1000;
                    if (m_OfficeApp.Version >= OfficeApp.OfficeVersion.Office2010 && m_OfficeApp.ApplicationType == OfficeApp.AppType.PowerPoint)
                    {
                        // Adds 3 to the millisecond count for PowerPoint on Office 2010 or later.
                        sleepTime += 3;
                    }
                    System.Threading.Thread.Sleep(sleepTime);
                }
            }
            catch
            {
                // Any exception during size calculation, BeginPrint or printing is reported as an
                // unknown error.
                ret = PlugInDataManager.BeginPrintErrorType.UnknownError;
            }

            // The log record goes out with whatever aEventData holds; it is null if building it
            // failed before allocation.
            switch (ret)
            {
                case PlugInDataManager.BeginPrintErrorType.InputParamError:
                    // Input parameter errors add a document-size message to the failure text.
                    MessageBox.Show(Properties.Resources.IDS_ERRMES_PRINT_FAILED + "\n" + Properties.Resources.IDS_ERRMES_DOCMENT_SIZE,
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PlugInCommon.OutputEventLog(Properties.Resources.IDS_ERRMES_DOCMENT_SIZE, (int)ret, aEventData);
                    break;
                case PlugInDataManager.BeginPrintErrorType.OutputParamError:
                case PlugInDataManager.BeginPrintErrorType.UnknownError:
                    MessageBox.Show(Properties.Resources.IDS_ERRMES_PRINT_FAILED,
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PlugInCommon.OutputEventLog(Properties.Resources.IDS_ERRMES_PRINT_FAILED, (int)ret, aEventData);
                    break;
                case PlugInDataManager.BeginPrintErrorType.NoError:
                // Success, and any result not listed above, is logged only when logging of print
                // events is switched on.
                default:
                    if (EnvironmentManager.PrintEventLog)
                    {
                        PlugInCommon.OutputEventLog(Properties.Resources.IDS_PLUGIN_NAME, (int)ret, aEventData);
                    }
                    break;
            }

            // EndPrint and the printer reset run after every outcome, including a failed
            // BeginPrint.
            m_DataManager.EndPrint();
            m_OfficeApp.ResetActivePrinter();
            // AutoRotate is restored only for the roll layout, the only case that changed it.
            if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
            {
                m_DataManager.AutoRotate = bAutoRotate;     //強制縦横回転 復元する
            }

            // Designer sets DialogResult OK on this button, so a modal dialog closes after this
            // handler returns. That is why the form is not re-enabled.
            m_Pv.Dispose();
        }

        /// <summary>
        /// 転送時用原稿サイズ計算
        /// </summary>
        /// <param name="nOutputWidth">印刷時用原稿サイズ 幅</param>
        /// <param name="nOutputHeight">印刷時用原稿サイズ 高さ</param>
        private void CalculateOutPutPrintSize(out int nOutputWidth, out int nOutputHeight)
        {
            // Computes the size passed to BeginPrint; the preview uses CalculateOutPutPreviewSize,
            // which differs for landscape roll output and "same size".
            bool bOrigVertical = m_OfficeApp.Vertical;  //縦横判定
            int nOriginalPageWidth = m_OfficeApp.PaperWidth;
            int nOriginalPageHeight = m_OfficeApp.PaperHeight;
            nOutputWidth = 0;
            nOutputHeight = 0;
            int nRollWidth = LayoutRollWidth();

            //ロールにあわせるダイアログ処理
            if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
            {
                //印刷に転送される時の原稿サイズを入力する。
                if (dlgRoll.VerticalRadioButtonChecked && nOriginalPageWidth > nOriginalPageHeight)
                {
                    // Vertical chosen, page wider than tall. Example: roll 6096 and page 2970 by
                    // 2100 give width 6096×2100/2970+0.5, truncated to 4310, and height 6096.
                    nOutputWidth = (int)((double)nRollWidth * nOriginalPageHeight / nOriginalPageWidth + 0.5);
                    nOutputHeight = nRollWidth;
                    return;
                }
                else if (!dlgRoll.VerticalRadioButtonChecked && (nOriginalPageHeight > nOriginalPageWidth))
                {
                    // Horizontal chosen, page taller than wide. The roll width becomes the height
                    // and the width is roll×width/height. For roll 6096 and page 2100 by 2970 that
                    // gives 4310.
                    nOutputWidth = (int)((double)nRollWidth * nOriginalPageWidth / nOriginalPageHeight + 0.5);
                    nOutputHeight = nRollWidth;
                    return;
                }
                else if (dlgRoll.VerticalRadioButtonChecked && (nOriginalPageWidth < nOriginalPageHeight))
                {
                    // Vertical chosen, page taller than wide. The roll width is the width and the
                    // height is scaled up. For roll 6096 and page 2100 by 2970 that gives 8621.
                    nOutputWidth = nRollWidth;
                    nOutputHeight = (int)((double)nRollWidth * nOriginalPageHeight / nOriginalPageWidth + 0.5);
                    return;
                }

                // All remaining cases land here: a square page, or horizontal with a page at least
                // as wide as tall. For example, page 2970 by 2100 gives width 6096 and height
                // 6096×2970/2100+0.5, truncated to 8621.
                nOutputWidth = nRollWidth;
                nOutputHeight = (int)((double)nRollWidth * nOriginalPageWidth / nOriginalPageHeight + 0.5);
                return;
            }
            //定義サイズにあわせるダイアログ処理
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_DEFINE)
            {
                // The selected size name is turned into an ID and back, to get its dimensions.
                int nPageSizeID = m_DrvSpec.ToPageSizeID(dlgDefine.SelectedDefineSize);
                // This call fills height first, then width, so the defined size arrives as height
                // and width in that order.
                m_DrvSpec.ToPageSizeName(nPageSizeID, out nOutputHeight, out nOutputWidth);
                return;
            }
            //ユーザー指定サイズにあわせるダイアログ処理
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_USER)
            {
                // The long side becomes the height when the document's orientation flag agrees
                // with its shape, such as a vertical document that is at least as tall as wide.
                // Otherwise the long side becomes the width.
                if ((bOrigVertical && (nOriginalPageHeight >= nOriginalPageWidth)) ||
                    (!bOrigVertical && (nOriginalPageWidth >= nOriginalPageHeight)))
                {
                    nOutputHeight = dlgUser.LongSide;
                    nOutputWidth = dlgUser.ShortSide;
                    return;
                }
                else
                {
                    nOutputHeight = dlgUser.ShortSide;
                    nOutputWidth = dlgUser.LongSide;
                    return;
                }
            }

            // Reached for "same size" or unmatched text. The print call then gets 0 by 0 as the
            // output size.
            nOutputWidth = 0;
            nOutputHeight = 0;
        }

        /// <summary>
        /// 警告表示
        /// </summary>
        /// <param name="warningList">警告要素</param>
        private void SettingWarning(List<ListBoxItemManager> warningList)
        {
            // Roll and media mismatch warnings apply only while a user override is in force.
            if (m_bUserSettingFlag)
            {
                int active_RollWidthId = m_DataManager.RollWidthId;
                int active_MediaTypeId = m_DataManager.MediaTypeId;
                // The printer reports an active roll and media and also an inactive pair; the
                // user's media may match either one.
                int inactive_RollWidthId = m_DataManager.InactiveRollWidthId;
                int inactive_MediaTypeId = m_DataManager.InactiveMediaTypeId;

                // A zero user media means only the roll was overridden, and then no roll or media
                // warning is raised.
                if (m_nUserMediaTypeId != 0)
                {
                    bool bMediaTypeChange = false;
                    bool bRollSizeChange = false;

                    // The user's media matches the active media, so only the active roll width is
                    // compared. An unknown active roll (0) raises no warning.
                    if (PlugInDataManager.CompareMediaID(m_nUserMediaTypeId, active_MediaTypeId))
                    {
                        if ((active_RollWidthId != 0) && (m_nUserRollWidthId != active_RollWidthId))
                            bRollSizeChange = true;
                    }
                    else if (PlugInDataManager.CompareMediaID(m_nUserMediaTypeId, inactive_MediaTypeId))
                    {
                        if ((inactive_RollWidthId != 0) && (m_nUserRollWidthId != inactive_RollWidthId))
                            bRollSizeChange = true;
                    }
                    else
                    {
                        // Matches neither pair: warn about media if the printer reports any media
                        // at all. For example, user media 5 against active 3 and inactive 0 warns.
                        if ((active_MediaTypeId != 0) || (inactive_MediaTypeId != 0))
                            bMediaTypeChange = true;

                        // The roll warning fires if the user's roll differs from either known
                        // roll. For example, active roll 2 and inactive roll 4 always warn,
                        // because the user's roll cannot equal both.
                        if (
                             ((active_RollWidthId != 0) && (m_nUserRollWidthId != active_RollWidthId)) ||
                             ((inactive_RollWidthId != 0) && (m_nUserRollWidthId != inactive_RollWidthId))
                            )
                            bRollSizeChange = true;
                    }

                    if (bMediaTypeChange)
                    {
                        warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_MEDIA_TYPE));
                        // SetWarningIcon does not replace an error icon already in this box.
                        SetWarningIcon(MediaTypePictureBox);
                    }

                    if (bRollSizeChange)
                    {
                        warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_ROLL_WIDTH));
                        SetWarningIcon(PaperWidthPictureBox);
                    }
                }
            }

            // The ink warning only applies to printers that switch inksets automatically. It fires
            // when the printer reports a non-zero inkset that differs from the one this print needs.
            if (m_DrvSpec.IsInksetAutoSelect())
            {
                int nTargetInkSetID = 0;
                if (m_bUserSettingFlag)
                {
                    // The inkset the print needs is the override's ink, or the inkset the printer
                    // pairs with its current media.
                    nTargetInkSetID = m_nUserInkTypeId;
                }
                else
                {
                    nTargetInkSetID = m_DataManager.GetPrinterMediaInksetID();
                }

                int nPrinterInkSetID = m_DataManager.InkTypeId;
                if (nPrinterInkSetID != 0 && nTargetInkSetID != nPrinterInkSetID)
                {
                    warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_INK_CHANGE));
                    SetWarningIcon(InkTypePictureBox);
                }
            }
        }

        /// <summary>
        /// プリンタ設定が解釈できない(不明)項目をエラー表示する
        /// </summary>
        /// <param name="errorList">エラー要素</param>
        private void SetUnknownError(List<ListBoxItemManager> errorList)
        {
            // Only the first unknown item carries the message text. Later ones are added with
            // empty text, which still counts as an error but is not shown as a row.
            string msg = Properties.Resources.IDS_ERROR_UNKNOWN;

            // Tests the label text rather than the IDs, so it relies on UpdatePrinterSettingLabel
            // having put the unknown marker there.
            if (SelectedRollWidthLabel.Text == Properties.Resources.IDS_UNKNOWN)
            {
                SetErrorIcon(PaperWidthPictureBox);
                errorList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, msg));
                // For example, if both roll and media are unknown, the list gets two error items,
                // one with text and one empty. The user sees one row, and printing is disabled.
                msg = "";
            }
            if (SelectedMediaTypeLabel.Text == Properties.Resources.IDS_UNKNOWN)
            {
                SetErrorIcon(MediaTypePictureBox);
                errorList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, msg));
                msg = "";
            }
            // The ink check applies only to printers with automatic inkset switching, and only
            // while the ink row is visible.
            if (m_DrvSpec.IsInksetAutoSelect() && SelectedInkTypeLabel.Text == Properties.Resources.IDS_UNKNOWN && SelectedInkTypeLabel.Visible == true)
            //インクセットの切り替えが可能な機種では、インク名の判定もする
            {
                SetErrorIcon(InkTypePictureBox);
                errorList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, msg));
            }
        }

        /// <summary>
        /// プリンタ設定を考慮した上で、印刷可能な用紙サイズとなるかを判定する
        /// </summary>
        /// <param name="errorList">エラー要素</param>
        private void SetPaperSizeError(List<ListBoxItemManager> errorList)
        {
            // The roll width including the edge margin, which is also the width the preview uses.
            int width = LayoutRollWidth();

            //未設定の場合はエラーチェックなし
            if (width == 0)
            {
                // An unknown roll skips this check. SetUnknownError has already reported it.
                return;
            }

            //変形後サイズがユーザ指定範囲内であるかを判定する
            int cx = 0;
            int cy = 0;
            // The check uses the preview size, so for "same size" it tests the document's own size
            // in its printed orientation.
            CalculateOutPutPreviewSize(width, out cx, out cy);

            int minWidth = 0;      //ユーザ指定サイズ 下限
            int minHeight = 0;     //ユーザ指定サイズ 下限
            int maxWidth = 0;      //ユーザ指定サイズ 上限
            int maxHeight = 0;     //ユーザ指定サイズ 上限
            // The out parameters come in the order height then width for the minimum, then height
            // then width for the maximum.
            m_DrvSpec.GetUserDefinedPaperSizeRange(out minHeight, out minWidth, out maxHeight, out maxWidth);

            //ユーザ指定範囲を超過している
            if ((cx > maxWidth) || (cx < minWidth) || (cy > maxHeight) || (cy < minHeight))
            {
                errorList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, Properties.Resources.IDS_ERROR_MEDIA_SIZE));
            }
        }

        /// <summary>
        /// CreateErrorWarning
        ///  エラーウォーニング情報の作成
        /// </summary>
        /// <param name="imageType">イメージタイプ</param>
        /// <param name="strMessage">メッセージ</param>
        /// <returns>エラー警告の対象となるアイテム</returns>
        private static ListBoxItemManager CreateErrorWarning(ListBoxItemManager.ImageType imageType, string strMessage)
        {
            // Builds a list item that carries its severity and message; ListViewDraw uses the
            // severity to pick the icon and to decide whether printing is allowed.
            try
            {
                ListBoxItemManager item = new ListBoxItemManager();
                item.Type = imageType;
                item.Item = strMessage;
                return item;
            }
            catch
            {
                // A null here would be added to the list and then fail in ListViewDraw's loop.
                // That loop's catch would leave the print button as it was, with the list only partly filled.
                return null;
            }
        }

        /// <summary>
        /// 警告ピクチャボックスに設定する
        /// </summary>
        /// <param name="pictureBox">セットするボックス</param>
        private static void SetWarningIcon(PictureBox pictureBox)
        {
            try
            {
                // An existing image, possibly an error icon, is kept. Since ListViewDraw clears
                // the boxes and adds errors first, an error icon wins over a later warning for the
                // same field.
                if (pictureBox.Image == null)
                {
                    // The system warning icon is scaled to the box size, which is 16 by 16 in the
                    // designer.
                    Bitmap bmp = new Bitmap(SystemIcons.Warning.ToBitmap(), pictureBox.Width, pictureBox.Height);
                    pictureBox.Image = bmp;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// エラーピクチャボックスに設定する
        /// </summary>
        /// <param name="pictureBox">セットするボックス</param>
        private static void SetErrorIcon(PictureBox pictureBox)
        {
            try
            {
                // Unlike the warning icon, the error icon always replaces whatever image is there.
                Bitmap bmp = new Bitmap(SystemIcons.Error.ToBitmap(), pictureBox.Width, pictureBox.Height);
                pictureBox.Image = bmp;
            }
            catch
            {
            }
        }

        /// <summary>
        /// エラー情報表示更新
        /// </summary>
        private void ListViewDraw()
        {
            try
            {
                // All three field icons are cleared first, so each run shows only the icons for
                // the problems found now.
                DisposePictureBoxImage(ref PaperWidthPictureBox);
                DisposePictureBoxImage(ref MediaTypePictureBox);
                DisposePictureBoxImage(ref InkTypePictureBox);

                // Items are collected in this order: unknown settings, size range, printer status,
                // printer-specific warnings, then override and ink mismatches.
                List<ListBoxItemManager> alertList = new List<ListBoxItemManager>();

                //原紙サイズ・メディア設定の解釈ができないデータ(aio情報が無い場合など)のチェック
                SetUnknownError(alertList);

                //用紙サイズ設定によるエラーチェック
                SetPaperSizeError(alertList);

                //エラー表示
                StatusCodeValue eStatus = m_PrnStatus.StatusCode;
                // When the status is unknown only the communication error is added. The other
                // status-based checks are skipped, since their data cannot be relied on.
                if (eStatus == StatusCodeValue.unknown)
                {
                    //通信エラー
                    alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, Properties.Resources.IDS_ERROR_NETWORK));
                }
                else
                {
                    if (eStatus == StatusCodeValue.error)
                    {
                        //プリンタエラー
                        alertList.Add(m_DataManager.ToErrorString());
                    }
                    else if (eStatus != StatusCodeValue.ready)
                    {
                        //未印刷ステータス
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_READY));
                    }

                    // Without a detected paper width, the width field gets a warning icon.
                    if (!m_PrnStatus.PaperWidthDetect)
                    {
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_WIDTH_FIND));
                        SetWarningIcon(PaperWidthPictureBox);
                    }

                    // A paper source other than the roll is only a warning.
                    if (!m_DataManager.IsRollSource())
                    {
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Properties.Resources.IDS_WARNING_PAPER_FEEDER));
                    }
                }

                //プリンタ設定固有エラー
                foreach (ListBoxItemManager i in m_DataManager.PrinterWarning())
                {
                    alertList.Add(i);
                }

                //プリンタ設定警告
                SettingWarning(alertList);

                bool bButtonEna = true;
                EWListView.Items.Clear();
                foreach (ListBoxItemManager i in alertList)
                {
                    // Error items use image 0 and everything else image 1, matching the order in
                    // InitListView.
                    int id = (i.Type == ListBoxItemManager.ImageType.Error) ? 0 : 1;

                    // One error is enough to disable the Print button. Warnings never disable it.
                    if (id == 0)
                        bButtonEna = false; // エラーがひとつでもあれば、印刷ボタンを不許可にする

                    // Items with empty text, such as the extra unknown errors, still affect the
                    // button but add no row.
                    if (i.Item.Length != 0)
                    {
                        ListViewItem o = EWListView.Items.Add(i.Item, id);
                        o.ToolTipText = i.Item;
                    }
                }

                foreach (ColumnHeader h in EWListView.Columns)
                {
                    // A width of -1 makes WinForms size the column to its widest item, so long
                    // messages are not cut off.
                    h.Width = -1;
                }

                // When ForcePrint is set in the environment, printing stays possible despite
                // errors.
                if (EnvironmentManager.ForcePrint)
                    bButtonEna = true;

                OKButton.Enabled = bButtonEna;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ピクチャボックスのイメージを解放
        /// </summary>
        /// <param name="pict">ピクチャボックス</param>
        private static void DisposePictureBoxImage(ref PictureBox pict)
        {
            // The old bitmap is disposed before it is dropped, because each refresh creates a new
            // one.
            if (pict.Image != null)
            {
                // The box is passed by ref only for access; the same PictureBox field is changed
                // in place.
                pict.Image.Dispose();
                pict.Image = null;
            }
        }

        /// <summary>
        /// リストボックス イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void EWListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any selection is undone at once, so the list only displays messages and never holds
            // a selection.
            if (e.IsSelected)
            {
                e.Item.Selected = false;
                e.Item.Focused = false;
            }
        }

        /// <summary>
        /// ダイアログクローズ後処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling once the dialog closes, whether closed by Print, Cancel or the window
            // frame.
            m_Timer.Stop();
        }

        /// <summary>
        /// ロールにあわせる 縦横ラジオ変更処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dlgRoll_VerticalRadioChange(object sender, EventArgs e)
        {
            // Output size, range checks and preview all depend on the roll orientation, so they
            // are redone.
            ListViewDraw();     //警告表示
            DrawPreview();

            // In Epic borderless mode, whether borderless can be offered depends on
            // orientation, so the cut list is rebuilt.
            if (m_DataManager.IsEpicBorderless)
            {
                InitCutCombo();
            }
        }

        /// <summary>
        /// 用紙サイズボタン クリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dlgDefine_FitToDefinePaperSizeChange(object sender, EventArgs e)
        {
            // A new defined size changes the output size, so the size range check and the preview
            // are redone.
            ListViewDraw();     //警告表示
            DrawPreview();
        }

        /// <summary>
        /// 用紙サイズボタン クリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dlgUser_FitToUserPaperSizeChange(object sender, EventArgs e)
        {
            // Skipped when focus is on the Close button. Leaving the size field to click Cancel
            // then does not redraw or restart the timer.
            if (ActiveControl != CloseButton)
            {
                ListViewDraw();     //警告表示
                DrawPreview();

                if (m_DataManager.IsEpicBorderless)
                {
                    InitCutCombo();
                }

                //入力中は更新タイマ止める
                if (ActiveControl != LayoutSelectComboBox && dlgUser.CheckStatus())
                {
                    m_Timer.Start();    //タイマスタート時間戻る
                }
            }
        }

        /// <summary>
        /// 用紙サイズボタン クリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dlgUser_FitToUserPaperSizeChangeNow(object sender, EventArgs e)
        {
            // Raised while the user types in the user-size panel, so no timer refresh
            // re-initializes the panel during input.
            m_Timer.Stop();     //入力中は更新タイマを止める
        }

        /// <summary>
        /// プレビュー表示
        /// </summary>
        private void DrawPreview()
        {
            // The previous preview bitmap is released first. If nothing new is drawn, the
            // placeholder below is shown.
            DisposePictureBoxImage(ref PreviewPictureBox);

            // An unknown roll (width 0) skips drawing, and the unknown-preview placeholder is
            // shown.
            int nRollWidth = LayoutRollWidth();
            if (nRollWidth != 0)
            {
                int nOutputWidth, nOutputHeight;
                CalculateOutPutPreviewSize(nRollWidth, out nOutputWidth, out nOutputHeight);

                // The roll panel's orientation choice applies only in the roll layout. Every other
                // layout uses the document's own orientation.
                bool rollVertical;
                if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
                {
                    rollVertical = dlgRoll.VerticalRadioButtonChecked;
                }
                else
                {
                    rollVertical = m_OfficeApp.Vertical;
                }

                bool showCutLine;
                bool borderless;
                // Edge cut shows cut lines and borders. Borderless shows cut lines without
                // borders. No-cut, or any other text, shows neither.
                if (AutoCutSelectComboBox.Text == Properties.Resources.IDS_CUT_EDGE)
                {
                    showCutLine = true;
                    borderless = false;
                }
                else if (AutoCutSelectComboBox.Text == Properties.Resources.IDS_CUT_NO_EDGE)
                {
                    showCutLine = true;
                    borderless = true;
                }
                else
                {
                    showCutLine = false;
                    borderless = false;
                }

                bool bOriginalVertical = m_OfficeApp.Vertical;

                // The manager's AutoRotate is passed in; while the dialog is open it is the
                // printer's setting, because only printing forces it on.
                PreviewPictureBox.Image = m_Pv.DrawPreviewForPrint(nRollWidth, rollVertical, nOutputWidth, nOutputHeight,
                    m_DataManager.AutoRotate, borderless, showCutLine, bOriginalVertical);
            }

            // The placeholder also covers the case where the renderer returns no image.
            if (PreviewPictureBox.Image == null)
            {
                Bitmap bmp = new Bitmap(Properties.Resources.IDB_UnknownPreview, PreviewPictureBox.Width, PreviewPictureBox.Height);
                PreviewPictureBox.Image = bmp;
            }
        }

        /// <summary>
        /// プレビュー表示用原稿サイズ計算
        /// </summary>
        /// <param name="nRollWidth">ロールの幅</param>
        /// <param name="nOutputWidth">プレビュー用原稿サイズ 幅</param>
        /// <param name="nOutputHeight">プレビュー用原稿サイズ 高さ</param>
        private void CalculateOutPutPreviewSize(int nRollWidth, out int nOutputWidth, out int nOutputHeight)
        {
            // Unlike CalculateOutPutPrintSize, this guards against zero page sizes and gives sizes
            // for every layout, including "same size".
            bool bOrigVertical = m_OfficeApp.Vertical;  //縦横判定
            int nOriginalPageWidth = m_OfficeApp.PaperWidth;
            int nOriginalPageHeight = m_OfficeApp.PaperHeight;

            nOutputWidth = 0;
            nOutputHeight = 0;
            //ロールにあわせるダイアログ処理
            if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_ROLL)
            {
                // A page dimension of 0 leaves the height at 0 instead of dividing by zero. For
                // example, roll 6096 and page 2100×2970 with vertical checked gives height
                // 6096×2970/2100+0.5 = 8621.
                if (dlgRoll.VerticalRadioButtonChecked)
                {
                    //縦にあわせる場合、出力サイズ幅はロールにあわせ、ロールと原稿の比率で高さを決める。
                    nOutputWidth = nRollWidth;
                    if (nOriginalPageWidth != 0)
                    {
                        nOutputHeight = (int)((double)nRollWidth * nOriginalPageHeight / nOriginalPageWidth + 0.5);
                    }
                }
                else
                {
                    //横にあわせる場合、出力サイズ幅はロールにあわせ、ロールと原稿の比率で高さを決める。
                    nOutputWidth = nRollWidth;
                    if (nOriginalPageHeight != 0)
                    {
                        // Horizontal roll output also keeps the roll width as the width. It
                        // differs here from the print size, which puts the roll width on the
                        // height.
                        nOutputHeight = (int)((double)nRollWidth * nOriginalPageWidth / nOriginalPageHeight + 0.5);
                    }
                }
            }

            //定義サイズにあわせるダイアログ処理
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_DEFINE)
            {
                // With no defined size chosen, the output stays 0 by 0.
                if (!String.IsNullOrEmpty(dlgDefine.SelectedDefineSize))
                {
                    int nPageSizeID = m_DrvSpec.ToPageSizeID(dlgDefine.SelectedDefineSize);
                    // As in the print path, the call fills height first, then width.
                    m_DrvSpec.ToPageSizeName(nPageSizeID, out nOutputHeight, out nOutputWidth);
                    return;
                }
            }

            //ユーザー指定サイズにあわせるダイアログ処理
            else if (LayoutSelectComboBox.Text == Properties.Resources.IDS_LAYOUT_USER)
            {
                // A long side of 0 means nothing entered yet. A fixed 2100 wide by 2970 high size
                // is used, so the preview and the range check still have a size.
                if (dlgUser.LongSide == 0)
                {
                    //未入力。
                    nOutputHeight = 2970;
                    nOutputWidth = 2100;
                }
                else if ((bOrigVertical && nOriginalPageHeight >= nOriginalPageWidth) ||
                    (!bOrigVertical && nOriginalPageWidth >= nOriginalPageHeight))
                {
                    nOutputHeight = dlgUser.LongSide;
                    nOutputWidth = dlgUser.ShortSide;
                }
                else
                {
                    nOutputHeight = dlgUser.ShortSide;
                    nOutputWidth = dlgUser.LongSide;
                }
            }

            //同じサイズ(拡大縮小無し)
            else
            {
                // "Same size": a vertical document is used as it is. Otherwise width and height
                // are swapped, so the preview has the document in its printed orientation.
                if (m_OfficeApp.Vertical)
                {
                    nOutputWidth = nOriginalPageWidth;
                    nOutputHeight = nOriginalPageHeight;
                }
                else
                {
                    nOutputWidth = nOriginalPageHeight;
                    nOutputHeight = nOriginalPageWidth;
                }
            }
        }

        /// <summary>
        /// プリンタコンボドロップダウン処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrinterSelectComboBox_DropDown(object sender, EventArgs e)
        {
            // Polling is paused while the list is open, so a tick cannot rebuild controls while
            // the user is choosing.
            m_Timer.Stop();
        }

        /// <summary>
        /// プリンタコンボドロップダウンクローズ処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrinterSelectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Restarting resets the interval, so the next poll comes a full 10 seconds after the
            // list closes.
            m_Timer.Start();    //タイマスタート時間戻る
        }

        /// <summary>
        /// 印刷品質コンボドロップダウン処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintQualityChangeComboBox_DropDown(object sender, EventArgs e)
        {
            m_Timer.Stop();
        }

        /// <summary>
        /// 印刷品質コンボドロップダウンクローズ処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PrintQualityChangeComboBox_DropDownClosed(object sender, EventArgs e)
        {
            m_Timer.Start();    //タイマスタート時間戻る
        }

        /// <summary>
        /// レイアウトコンボドロップダウン処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LayoutSelectComboBox_DropDown(object sender, EventArgs e)
        {
            // A tick calls the layout change handler, so pausing here keeps it from switching
            // panels while this list is open.
            m_Timer.Stop();
        }

        /// <summary>
        /// レイアウトコンボドロップダウンクローズ処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LayoutSelectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            m_Timer.Start();    //タイマスタート時間戻る
        }

        /// <summary>
        /// カットコンボドロップダウン処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AutoCutSelectComboBox_DropDown(object sender, EventArgs e)
        {
            // A tick rebuilds the cut list through InitCutCombo, so the timer is paused while this
            // list is open.
            m_Timer.Stop();
        }

        /// <summary>
        /// カットコンボドロップダウンクローズ処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AutoCutSelectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            m_Timer.Start();    //タイマスタート時間戻る
        }

        /// <summary>
        /// ヘルプ ボタン イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ShowHelpButton_Click(object sender, EventArgs e)
        {
            bool bRet = true;

            try
            {
                // The help file is checked first, so a missing file is reported through
                // DispUnknownError instead of a failed help call.
                bRet = File.Exists(PlugInCommon.GetHelpFilePath());
                if (bRet)
                {
                    Help.ShowHelp(ShowHelpButton, PlugInCommon.GetHelpFilePath());
                }
            }
            catch
            {
                bRet = false;
            }

            if (!bRet)
            {
                PlugInCommon.DispUnknownError(8);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Also reached after Cancel or Print, which dispose the preview renderer from their
            // own handlers.
            if (m_Pv != null)
            {
                m_Pv.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SelectedInkTypeLabel = new System.Windows.Forms.Label();
            this.SelectedMediaTypeLabel = new System.Windows.Forms.Label();
            this.SelectedRollWidthLabel = new System.Windows.Forms.Label();
            this.InkTypeLabel = new System.Windows.Forms.Label();
            this.MediaTypeLabel = new System.Windows.Forms.Label();
            this.RollPaperWidthLabel = new System.Windows.Forms.Label();
            this.PrinterLabel = new System.Windows.Forms.Label();
            this.PrintQualityChangeComboBox = new System.Windows.Forms.ComboBox();
            this.PrinterSelectComboBox = new System.Windows.Forms.ComboBox();
            this.PrinterSettingChangeButton = new System.Windows.Forms.Button();
            this.AutoCutLabel = new System.Windows.Forms.Label();
            this.AutoCutSelectComboBox = new System.Windows.Forms.ComboBox();
            this.LayoutSelectComboBox = new System.Windows.Forms.ComboBox();
            this.PreviewCheckBox = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ShowHelpButton = new System.Windows.Forms.Button();
            this.PreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.PrintRangeChangeButton = new System.Windows.Forms.Button();
            this.CopyUpDown = new System.Windows.Forms.NumericUpDown();
            this.SelectedPrintRangeLabel = new System.Windows.Forms.Label();
            this.SelectedTotalPageLabel = new System.Windows.Forms.Label();
            this.CopiesLabel = new System.Windows.Forms.Label();
            this.PrintQualityLabel = new System.Windows.Forms.Label();
            this.PrinterSettingPictureBox = new System.Windows.Forms.PictureBox();
            this.LayoutPictureBox = new System.Windows.Forms.PictureBox();
            this.PageSettingPictureBox = new System.Windows.Forms.PictureBox();
            this.PrintRangeLabel = new System.Windows.Forms.Label();
            this.EWListView = new System.Windows.Forms.ListView();
            this.EWIconList = new System.Windows.Forms.ImageList(this.components);
            this.MediaTypePictureBox = new System.Windows.Forms.PictureBox();
            this.InkTypePictureBox = new System.Windows.Forms.PictureBox();
            this.PaperWidthPictureBox = new System.Windows.Forms.PictureBox();
            this.ReduceEnlargeLabel = new System.Windows.Forms.Label();
            this.TotalPageLabel = new System.Windows.Forms.Label();
            this.ReduceEnlargeToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterSettingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageSettingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaTypePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InkTypePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectedInkTypeLabel
            // 
            this.SelectedInkTypeLabel.AutoSize = true;
            this.SelectedInkTypeLabel.Location = new System.Drawing.Point(443, 115);
            this.SelectedInkTypeLabel.Name = "SelectedInkTypeLabel";
            this.SelectedInkTypeLabel.Size = new System.Drawing.Size(41, 12);
            this.SelectedInkTypeLabel.TabIndex = 7;
            this.SelectedInkTypeLabel.Text = "label12";
            // 
            // SelectedMediaTypeLabel
            // 
            this.SelectedMediaTypeLabel.AutoSize = true;
            this.SelectedMediaTypeLabel.Location = new System.Drawing.Point(443, 87);
            this.SelectedMediaTypeLabel.Name = "SelectedMediaTypeLabel";
            this.SelectedMediaTypeLabel.Size = new System.Drawing.Size(41, 12);
            this.SelectedMediaTypeLabel.TabIndex = 5;
            this.SelectedMediaTypeLabel.Text = "label11";
            // 
            // SelectedRollWidthLabel
            // 
            this.SelectedRollWidthLabel.AutoSize = true;
            this.SelectedRollWidthLabel.Location = new System.Drawing.Point(168, 24);
            this.SelectedRollWidthLabel.Name = "SelectedRollWidthLabel";
            this.SelectedRollWidthLabel.Size = new System.Drawing.Size(41, 12);
            this.SelectedRollWidthLabel.TabIndex = 1;
            this.SelectedRollWidthLabel.Text = "label10";
            // 
            // InkTypeLabel
            // 
            this.InkTypeLabel.AutoSize = true;
            this.InkTypeLabel.Location = new System.Drawing.Point(350, 115);
            this.InkTypeLabel.Name = "InkTypeLabel";
            this.InkTypeLabel.Size = new System.Drawing.Size(45, 12);
            this.InkTypeLabel.TabIndex = 6;
            this.InkTypeLabel.Text = "InkType";
            // 
            // MediaTypeLabel
            // 
            this.MediaTypeLabel.AutoSize = true;
            this.MediaTypeLabel.Location = new System.Drawing.Point(350, 87);
            this.MediaTypeLabel.Name = "MediaTypeLabel";
            this.MediaTypeLabel.Size = new System.Drawing.Size(60, 12);
            this.MediaTypeLabel.TabIndex = 4;
            this.MediaTypeLabel.Text = "MediaType";
            // 
            // RollPaperWidthLabel
            // 
            this.RollPaperWidthLabel.AutoSize = true;
            this.RollPaperWidthLabel.Location = new System.Drawing.Point(34, 24);
            this.RollPaperWidthLabel.Name = "RollPaperWidthLabel";
            this.RollPaperWidthLabel.Size = new System.Drawing.Size(82, 12);
            this.RollPaperWidthLabel.TabIndex = 0;
            this.RollPaperWidthLabel.Text = "RollPaperWidth";
            // 
            // PrinterLabel
            // 
            this.PrinterLabel.AutoSize = true;
            this.PrinterLabel.Location = new System.Drawing.Point(298, 54);
            this.PrinterLabel.Name = "PrinterLabel";
            this.PrinterLabel.Size = new System.Drawing.Size(39, 12);
            this.PrinterLabel.TabIndex = 2;
            this.PrinterLabel.Text = "Printer";
            // 
            // PrintQualityChangeComboBox
            // 
            this.PrintQualityChangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrintQualityChangeComboBox.FormattingEnabled = true;
            this.PrintQualityChangeComboBox.Location = new System.Drawing.Point(437, 146);
            this.PrintQualityChangeComboBox.Name = "PrintQualityChangeComboBox";
            this.PrintQualityChangeComboBox.Size = new System.Drawing.Size(232, 20);
            this.PrintQualityChangeComboBox.TabIndex = 10;
            this.PrintQualityChangeComboBox.SelectedIndexChanged += new System.EventHandler(this.PrintQualityChangeComboBox_SelectedIndexChanged);
            this.PrintQualityChangeComboBox.DropDown += new System.EventHandler(this.PrintQualityChangeComboBox_DropDown);
            this.PrintQualityChangeComboBox.DropDownClosed += new System.EventHandler(this.PrintQualityChangeComboBox_DropDownClosed);
            // 
            // PrinterSelectComboBox
            // 
            this.PrinterSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterSelectComboBox.FormattingEnabled = true;
            this.PrinterSelectComboBox.Location = new System.Drawing.Point(437, 51);
            this.PrinterSelectComboBox.Name = "PrinterSelectComboBox";
            this.PrinterSelectComboBox.Size = new System.Drawing.Size(232, 20);
            this.PrinterSelectComboBox.TabIndex = 3;
            this.PrinterSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.PrinterSelectComboBox_SelectedIndexChanged);
            this.PrinterSelectComboBox.DropDown += new System.EventHandler(this.PrinterSelectComboBox_DropDown);
            this.PrinterSelectComboBox.DropDownClosed += new System.EventHandler(this.PrinterSelectComboBox_DropDownClosed);
            // 
            // PrinterSettingChangeButton
            // 
            this.PrinterSettingChangeButton.Location = new System.Drawing.Point(618, 104);
            this.PrinterSettingChangeButton.Name = "PrinterSettingChangeButton";
            this.PrinterSettingChangeButton.Size = new System.Drawing.Size(143, 23);
            this.PrinterSettingChangeButton.TabIndex = 8;
            this.PrinterSettingChangeButton.Text = "SettingChange";
            this.PrinterSettingChangeButton.UseVisualStyleBackColor = true;
            this.PrinterSettingChangeButton.Click += new System.EventHandler(this.PrinterSettingChangeButton_Click);
            // 
            // AutoCutLabel
            // 
            this.AutoCutLabel.AutoSize = true;
            this.AutoCutLabel.Location = new System.Drawing.Point(298, 339);
            this.AutoCutLabel.Name = "AutoCutLabel";
            this.AutoCutLabel.Size = new System.Drawing.Size(47, 12);
            this.AutoCutLabel.TabIndex = 13;
            this.AutoCutLabel.Text = "AutoCut";
            // 
            // AutoCutSelectComboBox
            // 
            this.AutoCutSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoCutSelectComboBox.FormattingEnabled = true;
            this.AutoCutSelectComboBox.Location = new System.Drawing.Point(437, 336);
            this.AutoCutSelectComboBox.Name = "AutoCutSelectComboBox";
            this.AutoCutSelectComboBox.Size = new System.Drawing.Size(232, 20);
            this.AutoCutSelectComboBox.TabIndex = 14;
            this.AutoCutSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoCutSelectComboBox_SelectedIndexChanged);
            this.AutoCutSelectComboBox.DropDown += new System.EventHandler(this.AutoCutSelectComboBox_DropDown);
            this.AutoCutSelectComboBox.DropDownClosed += new System.EventHandler(this.AutoCutSelectComboBox_DropDownClosed);
            // 
            // LayoutSelectComboBox
            // 
            this.LayoutSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LayoutSelectComboBox.FormattingEnabled = true;
            this.LayoutSelectComboBox.Location = new System.Drawing.Point(437, 225);
            this.LayoutSelectComboBox.Name = "LayoutSelectComboBox";
            this.LayoutSelectComboBox.Size = new System.Drawing.Size(232, 20);
            this.LayoutSelectComboBox.TabIndex = 12;
            this.LayoutSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.LayoutSelectComboBox_SelectedIndexChanged);
            this.LayoutSelectComboBox.DropDown += new System.EventHandler(this.LayoutSelectComboBox_DropDown);
            this.LayoutSelectComboBox.DropDownClosed += new System.EventHandler(this.LayoutSelectComboBox_DropDownClosed);
            // 
            // PreviewCheckBox
            // 
            this.PreviewCheckBox.AutoSize = true;
            this.PreviewCheckBox.Location = new System.Drawing.Point(437, 498);
            this.PreviewCheckBox.Name = "PreviewCheckBox";
            this.PreviewCheckBox.Size = new System.Drawing.Size(115, 16);
            this.PreviewCheckBox.TabIndex = 22;
            this.PreviewCheckBox.Text = "ShowPrintPreview";
            this.PreviewCheckBox.UseVisualStyleBackColor = true;
            this.PreviewCheckBox.CheckedChanged += new System.EventHandler(this.PreviewCheckBox_CheckedChanged);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(676, 530);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(85, 23);
            this.OKButton.TabIndex = 25;
            this.OKButton.Text = "button5";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(572, 530);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(87, 23);
            this.CloseButton.TabIndex = 24;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ShowHelpButton
            // 
            this.ShowHelpButton.Location = new System.Drawing.Point(469, 530);
            this.ShowHelpButton.Name = "ShowHelpButton";
            this.ShowHelpButton.Size = new System.Drawing.Size(87, 23);
            this.ShowHelpButton.TabIndex = 23;
            this.ShowHelpButton.Text = "Help";
            this.ShowHelpButton.UseVisualStyleBackColor = true;
            this.ShowHelpButton.Click += new System.EventHandler(this.ShowHelpButton_Click);
            // 
            // PreviewPictureBox
            // 
            this.PreviewPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.PreviewPictureBox.Location = new System.Drawing.Point(12, 45);
            this.PreviewPictureBox.Name = "PreviewPictureBox";
            this.PreviewPictureBox.Size = new System.Drawing.Size(273, 336);
            this.PreviewPictureBox.TabIndex = 5;
            this.PreviewPictureBox.TabStop = false;
            // 
            // PrintRangeChangeButton
            // 
            this.PrintRangeChangeButton.Location = new System.Drawing.Point(618, 460);
            this.PrintRangeChangeButton.Name = "PrintRangeChangeButton";
            this.PrintRangeChangeButton.Size = new System.Drawing.Size(143, 23);
            this.PrintRangeChangeButton.TabIndex = 21;
            this.PrintRangeChangeButton.Text = "SettingChange";
            this.PrintRangeChangeButton.UseVisualStyleBackColor = true;
            this.PrintRangeChangeButton.Click += new System.EventHandler(this.PrintRangeChangeButton_Click);
            // 
            // CopyUpDown
            // 
            this.CopyUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CopyUpDown.Location = new System.Drawing.Point(440, 464);
            this.CopyUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.CopyUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CopyUpDown.Name = "CopyUpDown";
            this.CopyUpDown.Size = new System.Drawing.Size(63, 19);
            this.CopyUpDown.TabIndex = 20;
            this.CopyUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CopyUpDown.ValueChanged += new System.EventHandler(this.CopyUpDown_ValueChanged);
            this.CopyUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CopyUpDown_KeyPress);
            this.CopyUpDown.Leave += new System.EventHandler(this.CopyUpDown_Leave);
            // 
            // SelectedPrintRangeLabel
            // 
            this.SelectedPrintRangeLabel.AutoSize = true;
            this.SelectedPrintRangeLabel.Location = new System.Drawing.Point(438, 417);
            this.SelectedPrintRangeLabel.Name = "SelectedPrintRangeLabel";
            this.SelectedPrintRangeLabel.Size = new System.Drawing.Size(35, 12);
            this.SelectedPrintRangeLabel.TabIndex = 16;
            this.SelectedPrintRangeLabel.Text = "label1";
            // 
            // SelectedTotalPageLabel
            // 
            this.SelectedTotalPageLabel.AutoSize = true;
            this.SelectedTotalPageLabel.Location = new System.Drawing.Point(438, 437);
            this.SelectedTotalPageLabel.Name = "SelectedTotalPageLabel";
            this.SelectedTotalPageLabel.Size = new System.Drawing.Size(35, 12);
            this.SelectedTotalPageLabel.TabIndex = 18;
            this.SelectedTotalPageLabel.Text = "label2";
            // 
            // CopiesLabel
            // 
            this.CopiesLabel.AutoSize = true;
            this.CopiesLabel.Location = new System.Drawing.Point(298, 466);
            this.CopiesLabel.Name = "CopiesLabel";
            this.CopiesLabel.Size = new System.Drawing.Size(40, 12);
            this.CopiesLabel.TabIndex = 19;
            this.CopiesLabel.Text = "Copies";
            // 
            // PrintQualityLabel
            // 
            this.PrintQualityLabel.AutoSize = true;
            this.PrintQualityLabel.Location = new System.Drawing.Point(308, 149);
            this.PrintQualityLabel.Name = "PrintQualityLabel";
            this.PrintQualityLabel.Size = new System.Drawing.Size(65, 12);
            this.PrintQualityLabel.TabIndex = 9;
            this.PrintQualityLabel.Text = "PrintQuality";
            // 
            // PrinterSettingPictureBox
            // 
            this.PrinterSettingPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.PrinterSettingPictureBox.Location = new System.Drawing.Point(300, 12);
            this.PrinterSettingPictureBox.Name = "PrinterSettingPictureBox";
            this.PrinterSettingPictureBox.Size = new System.Drawing.Size(430, 24);
            this.PrinterSettingPictureBox.TabIndex = 16;
            this.PrinterSettingPictureBox.TabStop = false;
            // 
            // LayoutPictureBox
            // 
            this.LayoutPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.LayoutPictureBox.Location = new System.Drawing.Point(300, 184);
            this.LayoutPictureBox.Name = "LayoutPictureBox";
            this.LayoutPictureBox.Size = new System.Drawing.Size(430, 24);
            this.LayoutPictureBox.TabIndex = 17;
            this.LayoutPictureBox.TabStop = false;
            // 
            // PageSettingPictureBox
            // 
            this.PageSettingPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.PageSettingPictureBox.Location = new System.Drawing.Point(300, 375);
            this.PageSettingPictureBox.Name = "PageSettingPictureBox";
            this.PageSettingPictureBox.Size = new System.Drawing.Size(430, 25);
            this.PageSettingPictureBox.TabIndex = 18;
            this.PageSettingPictureBox.TabStop = false;
            // 
            // PrintRangeLabel
            // 
            this.PrintRangeLabel.AutoSize = true;
            this.PrintRangeLabel.Location = new System.Drawing.Point(298, 417);
            this.PrintRangeLabel.Name = "PrintRangeLabel";
            this.PrintRangeLabel.Size = new System.Drawing.Size(61, 12);
            this.PrintRangeLabel.TabIndex = 15;
            this.PrintRangeLabel.Text = "PrintRange";
            // 
            // EWListView
            // 
            this.EWListView.FullRowSelect = true;
            this.EWListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.EWListView.Location = new System.Drawing.Point(12, 404);
            this.EWListView.MultiSelect = false;
            this.EWListView.Name = "EWListView";
            this.EWListView.ShowItemToolTips = true;
            this.EWListView.Size = new System.Drawing.Size(273, 136);
            this.EWListView.SmallImageList = this.EWIconList;
            this.EWListView.TabIndex = 26;
            this.EWListView.UseCompatibleStateImageBehavior = false;
            this.EWListView.View = System.Windows.Forms.View.Details;
            this.EWListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.EWListView_ItemSelectionChanged);
            // 
            // EWIconList
            // 
            this.EWIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.EWIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.EWIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MediaTypePictureBox
            // 
            this.MediaTypePictureBox.Location = new System.Drawing.Point(318, 85);
            this.MediaTypePictureBox.Name = "MediaTypePictureBox";
            this.MediaTypePictureBox.Size = new System.Drawing.Size(16, 16);
            this.MediaTypePictureBox.TabIndex = 22;
            this.MediaTypePictureBox.TabStop = false;
            // 
            // InkTypePictureBox
            // 
            this.InkTypePictureBox.Location = new System.Drawing.Point(318, 114);
            this.InkTypePictureBox.Name = "InkTypePictureBox";
            this.InkTypePictureBox.Size = new System.Drawing.Size(16, 16);
            this.InkTypePictureBox.TabIndex = 23;
            this.InkTypePictureBox.TabStop = false;
            // 
            // PaperWidthPictureBox
            // 
            this.PaperWidthPictureBox.Location = new System.Drawing.Point(12, 23);
            this.PaperWidthPictureBox.Name = "PaperWidthPictureBox";
            this.PaperWidthPictureBox.Size = new System.Drawing.Size(16, 16);
            this.PaperWidthPictureBox.TabIndex = 24;
            this.PaperWidthPictureBox.TabStop = false;
            // 
            // ReduceEnlargeLabel
            // 
            this.ReduceEnlargeLabel.AutoSize = true;
            this.ReduceEnlargeLabel.Location = new System.Drawing.Point(298, 228);
            this.ReduceEnlargeLabel.Name = "ReduceEnlargeLabel";
            this.ReduceEnlargeLabel.Size = new System.Drawing.Size(87, 12);
            this.ReduceEnlargeLabel.TabIndex = 11;
            this.ReduceEnlargeLabel.Text = "Reduce/Enlarge";
            // 
            // TotalPageLabel
            // 
            this.TotalPageLabel.AutoSize = true;
            this.TotalPageLabel.Location = new System.Drawing.Point(298, 437);
            this.TotalPageLabel.Name = "TotalPageLabel";
            this.TotalPageLabel.Size = new System.Drawing.Size(82, 12);
            this.TotalPageLabel.TabIndex = 17;
            this.TotalPageLabel.Text = "TotalpageLabel";
            // 
            // PrintDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(773, 565);
            this.Controls.Add(this.TotalPageLabel);
            this.Controls.Add(this.ReduceEnlargeLabel);
            this.Controls.Add(this.PaperWidthPictureBox);
            this.Controls.Add(this.InkTypePictureBox);
            this.Controls.Add(this.MediaTypePictureBox);
            this.Controls.Add(this.EWListView);
            this.Controls.Add(this.PrintRangeLabel);
            this.Controls.Add(this.PageSettingPictureBox);
            this.Controls.Add(this.LayoutPictureBox);
            this.Controls.Add(this.PrinterSettingPictureBox);
            this.Controls.Add(this.PrintQualityLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.PreviewCheckBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.AutoCutLabel);
            this.Controls.Add(this.ShowHelpButton);
            this.Controls.Add(this.SelectedInkTypeLabel);
            this.Controls.Add(this.AutoCutSelectComboBox);
            this.Controls.Add(this.CopiesLabel);
            this.Controls.Add(this.LayoutSelectComboBox);
            this.Controls.Add(this.SelectedMediaTypeLabel);
            this.Controls.Add(this.PreviewPictureBox);
            this.Controls.Add(this.SelectedRollWidthLabel);
            this.Controls.Add(this.SelectedTotalPageLabel);
            this.Controls.Add(this.InkTypeLabel);
            this.Controls.Add(this.MediaTypeLabel);
            this.Controls.Add(this.SelectedPrintRangeLabel);
            this.Controls.Add(this.RollPaperWidthLabel);
            this.Controls.Add(this.PrinterLabel);
            this.Controls.Add(this.PrintQualityChangeComboBox);
            this.Controls.Add(this.CopyUpDown);
            this.Controls.Add(this.PrinterSelectComboBox);
            this.Controls.Add(this.PrinterSettingChangeButton);
            this.Controls.Add(this.PrintRangeChangeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrintDlg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintDlg_FormClosed);
            this.Load += new System.EventHandler(this.PrintDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrinterSettingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageSettingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaTypePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InkTypePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox PreviewPictureBox;
        private System.Windows.Forms.Label SelectedInkTypeLabel;
        private System.Windows.Forms.Label SelectedMediaTypeLabel;
        private System.Windows.Forms.Label SelectedRollWidthLabel;
        private System.Windows.Forms.Label InkTypeLabel;
        private System.Windows.Forms.Label MediaTypeLabel;
        private System.Windows.Forms.Label RollPaperWidthLabel;
        private System.Windows.Forms.Label PrinterLabel;
        private System.Windows.Forms.ComboBox PrintQualityChangeComboBox;
        private System.Windows.Forms.ComboBox PrinterSelectComboBox;
        private System.Windows.Forms.Button PrinterSettingChangeButton;
        private System.Windows.Forms.Label AutoCutLabel;
        private System.Windows.Forms.ComboBox AutoCutSelectComboBox;
        private System.Windows.Forms.ComboBox LayoutSelectComboBox;
        private System.Windows.Forms.CheckBox PreviewCheckBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button ShowHelpButton;
        private System.Windows.Forms.Button PrintRangeChangeButton;
        /// <summary>
        /// Designer range is 1 to 999. CopyUpDown_KeyPress limits typed input to three characters
        /// and no leading zero to match.
        /// </summary>
        private System.Windows.Forms.NumericUpDown CopyUpDown;
        private System.Windows.Forms.Label SelectedPrintRangeLabel;
        private System.Windows.Forms.Label SelectedTotalPageLabel;
        private System.Windows.Forms.Label CopiesLabel;
        private System.Windows.Forms.Label PrintQualityLabel;
        private System.Windows.Forms.PictureBox PrinterSettingPictureBox;
        private System.Windows.Forms.PictureBox LayoutPictureBox;
        private System.Windows.Forms.PictureBox PageSettingPictureBox;
        private System.Windows.Forms.Label PrintRangeLabel;
        /// <summary>
        /// Shows the error and warning rows built by ListViewDraw. Selection is undone at once, so
        /// it only displays messages.
        /// </summary>
        private System.Windows.Forms.ListView EWListView;
        /// <summary>
        /// Filled by InitListView with the error icon at index 0 and the warning icon at index 1.
        /// </summary>
        private System.Windows.Forms.ImageList EWIconList;
        private System.Windows.Forms.PictureBox MediaTypePictureBox;
        private System.Windows.Forms.PictureBox InkTypePictureBox;
        private System.Windows.Forms.PictureBox PaperWidthPictureBox;
        private System.Windows.Forms.Label ReduceEnlargeLabel;
        private System.Windows.Forms.Label TotalPageLabel;
        /// <summary>
        /// Its text on the layout combo is replaced by SwitchLayoutDialog whenever the layout
        /// changes.
        /// </summary>
        private System.Windows.Forms.ToolTip ReduceEnlargeToolTip;

        #endregion

        /// <summary>
        /// OfficeApp
        /// </summary>
        private OfficeApp m_OfficeApp;

        /// <summary>
        /// プレビュー
        /// </summary>
        private Preview m_Pv;

        /// <summary>
        /// ロールにあわせるダイアログ
        /// </summary>
        private FitToRollSizeDlg dlgRoll;

        /// <summary>
        /// 定義サイズにあわせるダイアログ
        /// </summary>
        private FitToDefineSizeDlg dlgDefine;

        /// <summary>
        /// ユーザー指定サイズにあわせるダイアログ
        /// </summary>
        private FitToUserSizeDlg dlgUser;

        /// <summary>
        /// ユーザ設定変更フラグ
        /// </summary>
        private bool m_bUserSettingFlag;

        /// <summary>
        /// ユーザー選択ロールサイズ ID
        /// </summary>
        private int m_nUserRollWidthId;

        /// <summary>
        /// ユーザー選択メディア ID
        /// </summary>
        private int m_nUserMediaTypeId;

        /// <summary>
        /// ユーザー選択インク ID
        /// </summary>
        private int m_nUserInkTypeId;

        /// <summary>
        /// 更新タイマ
        /// </summary>
        private System.Windows.Forms.Timer m_Timer;

        /// <summary>
        /// データマネージャ
        /// </summary>
        private PlugInDataManager m_DataManager;

        /// <summary>
        /// プリンタ仕様
        /// </summary>
        private DrvSpecIF m_DrvSpec;

        /// <summary>
        /// プリンタ設定
        /// </summary>
        private DrvSettingIF m_DrvSetting;

        /// <summary>
        /// プリンタ状態
        /// </summary>
        private PrnStatusIF m_PrnStatus;

    }
}
