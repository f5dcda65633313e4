/*
 * Dialog form for choosing roll paper width, media type and ink set from lists supplied by the
 * driver spec, with a list of printer errors and mismatch warnings kept up to date beside the
 * choices. The constructor takes the shared PlugInDataManager singleton and its driver spec and
 * printer status. Load fills the paper and media combos. Selecting a media type refills the ink
 * combo, so choices cascade from paper to media to ink. Every selection change and every 10-second
 * timer tick redraws the alert list through ListViewDraw, which compares the current combo text
 * with the settings the printer reports. RollWidthId, MediaTypeId and InkTypeId turn the final
 * combo text back into IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolneTro.Properties;

namespace SolneTro
{
    internal class PrinterSettingDlg : Form
    {
        //ダイヤログリソース用コンテナ
        private IContainer components;

        //メンバ変数
        private PlugInDataManager     m_DataManager;
        /// <summary>
        /// Driver spec: supplies the name lists for each combo and converts between names and IDs.
        /// </summary>
        private DrvSpecIF m_DrvSpec;
        /// <summary>
        /// Live printer status. The timer calls UpdateStatus on this same object, so values read
        /// from it can change while the dialog is open.
        /// </summary>
        private PrnStatusIF m_PrnStatus;

        /// <summary>
        /// When true, the initial selections come from the three user IDs passed in rather than
        /// from the printer, except for a forced roll width. Only the constructor assigns it, so it
        /// stays true for every later media change.
        /// </summary>
        private bool m_bUserSettingFlag;
        private int m_nUserRollWidthId;
        private int m_nUserMediaTypeId;
        private int m_nUserInkTypeId;
        /// <summary>
        /// Read once in the constructor. A count from 1 to 5 hides the ink combo unless the media
        /// offers several ink sets; 0 is not treated as a small count.
        /// </summary>
        private int m_nInkCartridgeCount;
        /// <summary>
        /// Also read once. When false the ink combo is hidden and left empty.
        /// </summary>
        private bool m_bInksetAutoSelect;

        // Disposeのオーバーライド
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PaperWidthSelectComboBox = new System.Windows.Forms.ComboBox();
            this.MediaTypeSelectComboBox = new System.Windows.Forms.ComboBox();
            this.InkTypeSelectComboBox = new System.Windows.Forms.ComboBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.PrinterSettingLabel = new System.Windows.Forms.Label();
            this.RollPaperWidthLabel = new System.Windows.Forms.Label();
            this.MediaTypeLabel = new System.Windows.Forms.Label();
            this.InkTypeLabel = new System.Windows.Forms.Label();
            this.EWListView = new System.Windows.Forms.ListView();
            this.EWIconList = new System.Windows.Forms.ImageList(this.components);
            this.PaperWidthPictureBox = new System.Windows.Forms.PictureBox();
            this.MediaTypePictureBox = new System.Windows.Forms.PictureBox();
            this.InkTypePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaTypePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InkTypePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PaperWidthSelectComboBox
            // 
            this.PaperWidthSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperWidthSelectComboBox.FormattingEnabled = true;
            this.PaperWidthSelectComboBox.Location = new System.Drawing.Point(178, 35);
            this.PaperWidthSelectComboBox.MaxDropDownItems = 20;
            this.PaperWidthSelectComboBox.Name = "PaperWidthSelectComboBox";
            this.PaperWidthSelectComboBox.Size = new System.Drawing.Size(295, 20);
            this.PaperWidthSelectComboBox.TabIndex = 2;
            this.PaperWidthSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.PaperWidthSelectComboBox_SelectedIndexChanged);
            // 
            // MediaTypeSelectComboBox
            // 
            this.MediaTypeSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MediaTypeSelectComboBox.FormattingEnabled = true;
            this.MediaTypeSelectComboBox.Location = new System.Drawing.Point(178, 73);
            this.MediaTypeSelectComboBox.MaxDropDownItems = 20;
            this.MediaTypeSelectComboBox.Name = "MediaTypeSelectComboBox";
            this.MediaTypeSelectComboBox.Size = new System.Drawing.Size(295, 20);
            this.MediaTypeSelectComboBox.TabIndex = 4;
            this.MediaTypeSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.MediaTypeSelectComboBox_SelectedIndexChanged);
            // 
            // InkTypeSelectComboBox
            // 
            this.InkTypeSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InkTypeSelectComboBox.FormattingEnabled = true;
            this.InkTypeSelectComboBox.Location = new System.Drawing.Point(178, 111);
            this.InkTypeSelectComboBox.Name = "InkTypeSelectComboBox";
            this.InkTypeSelectComboBox.Size = new System.Drawing.Size(295, 20);
            this.InkTypeSelectComboBox.TabIndex = 6;
            this.InkTypeSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.InkTypeSelectComboBox_SelectedIndexChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(284, 270);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(91, 23);
            this.CloseButton.TabIndex = 9;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(119, 270);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(91, 23);
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // PrinterSettingLabel
            // 
            this.PrinterSettingLabel.AutoSize = true;
            this.PrinterSettingLabel.Location = new System.Drawing.Point(12, 9);
            this.PrinterSettingLabel.Name = "PrinterSettingLabel";
            this.PrinterSettingLabel.Size = new System.Drawing.Size(81, 12);
            this.PrinterSettingLabel.TabIndex = 0;
            this.PrinterSettingLabel.Text = "PrinterSettings";
            // 
            // RollPaperWidthLabel
            // 
            this.RollPaperWidthLabel.AutoSize = true;
            this.RollPaperWidthLabel.Location = new System.Drawing.Point(37, 38);
            this.RollPaperWidthLabel.Name = "RollPaperWidthLabel";
            this.RollPaperWidthLabel.Size = new System.Drawing.Size(82, 12);
            this.RollPaperWidthLabel.TabIndex = 1;
            this.RollPaperWidthLabel.Text = "RollPaperWidth";
            // 
            // MediaTypeLabel
            // 
            this.MediaTypeLabel.AutoSize = true;
            this.MediaTypeLabel.Location = new System.Drawing.Point(37, 76);
            this.MediaTypeLabel.Name = "MediaTypeLabel";
            this.MediaTypeLabel.Size = new System.Drawing.Size(60, 12);
            this.MediaTypeLabel.TabIndex = 3;
            this.MediaTypeLabel.Text = "MediaType";
            // 
            // InkTypeLabel
            // 
            this.InkTypeLabel.AutoSize = true;
            this.InkTypeLabel.Location = new System.Drawing.Point(37, 114);
            this.InkTypeLabel.Name = "InkTypeLabel";
            this.InkTypeLabel.Size = new System.Drawing.Size(45, 12);
            this.InkTypeLabel.TabIndex = 5;
            this.InkTypeLabel.Text = "InkType";
            // 
            // EWListView
            // 
            this.EWListView.FullRowSelect = true;
            this.EWListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.EWListView.Location = new System.Drawing.Point(21, 153);
            this.EWListView.MultiSelect = false;
            this.EWListView.Name = "EWListView";
            this.EWListView.ShowItemToolTips = true;
            this.EWListView.Size = new System.Drawing.Size(452, 102);
            this.EWListView.SmallImageList = this.EWIconList;
            this.EWListView.TabIndex = 7;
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
            // PaperWidthPictureBox
            // 
            this.PaperWidthPictureBox.Location = new System.Drawing.Point(12, 35);
            this.PaperWidthPictureBox.Name = "PaperWidthPictureBox";
            this.PaperWidthPictureBox.Size = new System.Drawing.Size(16, 16);
            this.PaperWidthPictureBox.TabIndex = 13;
            this.PaperWidthPictureBox.TabStop = false;
            // 
            // MediaTypePictureBox
            // 
            this.MediaTypePictureBox.Location = new System.Drawing.Point(12, 73);
            this.MediaTypePictureBox.Name = "MediaTypePictureBox";
            this.MediaTypePictureBox.Size = new System.Drawing.Size(16, 16);
            this.MediaTypePictureBox.TabIndex = 14;
            this.MediaTypePictureBox.TabStop = false;
            // 
            // InkTypePictureBox
            // 
            this.InkTypePictureBox.Location = new System.Drawing.Point(12, 111);
            this.InkTypePictureBox.Name = "InkTypePictureBox";
            this.InkTypePictureBox.Size = new System.Drawing.Size(16, 16);
            this.InkTypePictureBox.TabIndex = 15;
            this.InkTypePictureBox.TabStop = false;
            // 
            // PrinterSettingDlg
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(494, 314);
            this.Controls.Add(this.InkTypePictureBox);
            this.Controls.Add(this.MediaTypePictureBox);
            this.Controls.Add(this.PaperWidthPictureBox);
            this.Controls.Add(this.EWListView);
            this.Controls.Add(this.InkTypeLabel);
            this.Controls.Add(this.MediaTypeLabel);
            this.Controls.Add(this.RollPaperWidthLabel);
            this.Controls.Add(this.PrinterSettingLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.InkTypeSelectComboBox);
            this.Controls.Add(this.MediaTypeSelectComboBox);
            this.Controls.Add(this.PaperWidthSelectComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterSettingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrinterSettingDlg";
            this.Load += new System.EventHandler(this.PrinterSettingDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrinterSettingDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaTypePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InkTypePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stores the user IDs and takes the singleton's objects before InitializeComponent. Combo
        /// events are wired there but only fire once Load changes a selection.
        /// </summary>
        public PrinterSettingDlg(bool userSettingFlag, int userRollWidthId, int userMediaTypeId, int userInkTypeId)
        {
            m_bUserSettingFlag = userSettingFlag;
            m_nUserRollWidthId = userRollWidthId;
            m_nUserMediaTypeId  = userMediaTypeId;
            m_nUserInkTypeId    = userInkTypeId;

            m_DataManager = PlugInDataManager.SingletonPlugInDataManager;
            m_DrvSpec = PlugInDataManager.SingletonPlugInDataManager.DrvSpec;
            m_PrnStatus = PlugInDataManager.SingletonPlugInDataManager.PrnStatus;
            // Neither value is re-read by the timer refresh, so the ink combo's visibility rules
            // stay fixed while the dialog is open.
            m_nInkCartridgeCount = m_PrnStatus.InkCartridgeCount;
            m_bInksetAutoSelect = m_DrvSpec.IsInksetAutoSelect();

            InitializeComponent();
        }

        /// <summary>
        /// PrinterSettingDlg
        /// </summary>
        private ComboBox PaperWidthSelectComboBox;
        private ComboBox MediaTypeSelectComboBox;
        private ComboBox InkTypeSelectComboBox;
        private Button CloseButton;
        private Button OKButton;
        private Label PrinterSettingLabel;
        private Label RollPaperWidthLabel;
        private Label MediaTypeLabel;
        private Label InkTypeLabel;
        private ListView EWListView;
        private ImageList EWIconList;
        private PictureBox PaperWidthPictureBox;
        private PictureBox MediaTypePictureBox;
        private PictureBox InkTypePictureBox;
        /// <summary>
        /// Created by InitTimer during Load and stopped in PrinterSettingDlg_FormClosed.
        /// </summary>
        private Timer m_Timer;

        /// <summary>
        /// 自動更新ダイアログ制御用
        /// </summary>
        private void PrinterSettingDlg_Load(object sender, EventArgs e)
        {
            InitLabel();
            InitRollWidthComboBox();
            // Filling the media combo selects an item, which raises
            // MediaTypeSelectComboBox_SelectedIndexChanged. That handler is the only path that
            // fills the ink combo, and it does not run if the media list is empty.
            InitMediaTypeComboBox();
            // Adds the icons that ListViewDraw refers to by index 0 and 1, and the single column
            // the items go into.
            InitListView();
            ListViewDraw();
            // Started last, so the first automatic refresh comes 10 seconds after the dialog is
            // populated.
            InitTimer();
        }

        private void InitTimer()
        {
            m_Timer = new Timer();
            m_Timer.Tick += new EventHandler(PrinterStatus_Update);
            m_Timer.Interval = 10000;   // 10秒間隔
            m_Timer.Enabled = true;
        }

        private void PrinterStatus_Update(object sender, EventArgs e)
        {
            // Stopping the timer first makes the 10-second wait count from the end of the refresh.
            // Status is refreshed before the data manager's printer settings so the redraw
            // compares against fresh values.
            m_Timer.Stop();
            m_PrnStatus.UpdateStatus();
            m_DataManager.UpdatePrinterSetting();
            UpdateDialog();
            m_Timer.Start();
        }

        /// <summary>
        /// Only the alert list is redrawn. Combo contents and selections keep what the user chose,
        /// even if the printer's settings change.
        /// </summary>
        private void UpdateDialog()
        {
            ListViewDraw();
        }

        private void InitListView()
        {
            // Adding order fixes index 0 as the error icon and index 1 as the warning icon, as
            // ListViewDraw's iconIndex expects.
            EWIconList.Images.Add(SystemIcons.Error);
            EWIconList.Images.Add(SystemIcons.Warning);

            ColumnHeader work = new System.Windows.Forms.ColumnHeader();
            // A width of -1 sizes the column to its longest item. ListViewDraw reapplies this
            // after each refill because the header is hidden.
            work.Width = -1;
            EWListView.Columns.Add(work);
        }

        /// <summary>
        /// ラベル制御
        /// </summary>
        private void InitLabel()
        {
            this.Text = Resources.IDS_CAPTION_PRINTER_SETTING_CHANGE_DLG;
            PrinterSettingLabel.Text = Resources.IDS_LABEL_PRINTER_SETTINGS;
            RollPaperWidthLabel.Text = Resources.IDS_LABEL_ROLL_PAPER_WIDTH;
            MediaTypeLabel.Text = Resources.IDS_LABEL_MEDIA_TYPE;
            InkTypeLabel.Text = Resources.IDS_LABEL_INK_TYPE;
            OKButton.Text = Resources.IDS_CAPTION_OK;
            CloseButton.Text = Resources.IDS_CAPTION_CANCEL;

        }

        /// <summary>
        /// コンボボックスの項目制御（プリンタ設定状態）
        /// </summary>
        private void InitRollWidthComboBox()
        {
            PaperWidthSelectComboBox.Items.Clear();
            foreach (string name in m_DrvSpec.RollSizeList)
            {
                try
                {
                    PaperWidthSelectComboBox.Items.Add(name);
                }
                catch(Exception)
                {
                    // 現在設定を保持できないのでコンボボックスを空にしておく
                    PaperWidthSelectComboBox.Items.Clear();
                    // A failed Add leaves the combo empty and skips the selection logic below.
                    return;
                }
            }

            // The forced branch needs all three conditions. For example, with a nonzero printer
            // roll ID and status ready, the printer's roll is shown and locked; if the status is
            // anything else, the user's or printer's value is shown and stays editable.
            if (m_DataManager.IsForcePrinterRollWidth &&
                m_DataManager.RollWidthId != 0 &&
                m_PrnStatus.StatusCode == StatusCodeValue.ready)
            {
                // 状態：READY かつ IsForcePrinterRollWidth の場合は現在のプリンタロール設定をセット
                string work = m_DrvSpec.ToRollSizeName(m_DataManager.RollWidthId);
                // An ID the driver spec cannot name gives an empty string, which leaves no
                // selection, so the fallback below picks the first item.
                if (work.Length > 0)
                {
                    PaperWidthSelectComboBox.Text = work;
                }
                // Nothing re-enables it, because the timer refresh does not rerun this method.
                PaperWidthSelectComboBox.Enabled = false;   // 編集できるとまずいので非活性に
            }
            else if (m_bUserSettingFlag)
            {
                // 初回はPlugin.xmlから読み込んだ値を表示します。
                PaperWidthSelectComboBox.Text = m_DrvSpec.ToRollSizeName(m_nUserRollWidthId);
            }
            else
            {
                string work = m_DrvSpec.ToRollSizeName(m_DataManager.RollWidthId);
                if (work.Length > 0)
                {
                    PaperWidthSelectComboBox.Text = work;
                }
            }

            // The Items.Clear above removed any selection. If the name set above matched no item,
            // nothing is selected and Text stays empty, so the first roll size is chosen.
            if (0 < PaperWidthSelectComboBox.Items.Count &&
                PaperWidthSelectComboBox.Text.Length == 0)
            {
                PaperWidthSelectComboBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// コンボボックスの項目制御（メディアタイプ）
        /// </summary>
        private void InitMediaTypeComboBox()
        {
            MediaTypeSelectComboBox.Items.Clear();
            foreach (string name in m_DrvSpec.MediaList)
            {
                try
                {
                    MediaTypeSelectComboBox.Items.Add(name);
                }
                catch (Exception)
                {
                    // 現在設定を保持できないのでコンボボックスを空にしておく
                    MediaTypeSelectComboBox.Items.Clear();
                    return;
                }
            }

            // Media has no forced branch; only the user flag decides between the saved ID and the
            // printer's current media.
            if (m_bUserSettingFlag)
            {
                // 初回はPlugin.xmlから読み込んだ値を表示します。
                MediaTypeSelectComboBox.Text = m_DrvSpec.ToMediaName(m_nUserMediaTypeId);
            }
            else
            {
                // プリンタのメディアタイプを表示
                string work = m_DrvSpec.ToMediaName(m_DataManager.MediaTypeId);
                if (work.Length > 0)
                {
                    MediaTypeSelectComboBox.Text = work;
                }
            }

            // Selecting an item here, or setting a matching Text above, raises
            // SelectedIndexChanged and so fills the ink combo.
            if (0 < MediaTypeSelectComboBox.Items.Count &&
                MediaTypeSelectComboBox.Text.Length == 0)
            {
                MediaTypeSelectComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// コンボボックスの項目制御（インク種類）
        /// </summary>
        private void InitInkType()
        {
            // Rebuilt from scratch on each media change, because the ink sets offered depend on
            // the selected media name.
            InkTypeSelectComboBox.Items.Clear();
            // 黒・ブルーブラックの場合は、黒一色になるので、非表示とします。
            if (m_nInkCartridgeCount != 0 && m_nInkCartridgeCount <= 5)
            {
                // With 1 to 5 cartridges both controls start hidden; the check at the end shows
                // them again only when several ink sets are listed.
                InkTypeSelectComboBox.Visible = false;
                InkTypeLabel.Visible = false;
            }
            else
            {
                InkTypeSelectComboBox.Visible = m_bInksetAutoSelect;
                InkTypeLabel.Visible = m_bInksetAutoSelect;
            }

            // Without auto-select the ink Text stays empty, so SettingWarning skips the ink check
            // and MediaTypeId passes an empty ink name.
            if (!m_bInksetAutoSelect)
            {
                InkTypePictureBox.Image = null;
                return;
            }

            bool  bInksetFind = false;
            // Read once per rebuild and compared with each listed ink set's ID below.
            int printerInkSetId = m_PrnStatus.InksetID;
            foreach (string name in m_DrvSpec.GetInksetList(MediaTypeSelectComboBox.Text))
            {
                try
                {
                    InkTypeSelectComboBox.Items.Add(name);
                }
                catch (Exception)
                {
                    // 現在設定を保持できないのでコンボボックスを空にしておく
                    InkTypeSelectComboBox.Items.Clear();
                    return;
                }

                // Records whether the printer's current ink set is offered for this media; only
                // then can it be preselected.
                if (printerInkSetId == m_DrvSpec.ToInksetID(name))
                {
                    bInksetFind = true;
                }
            }

            // Because the user flag is never cleared, every media change reselects the saved ink
            // set. If that set is not listed, Text stays empty and the fallback picks item 0.
            if (m_bUserSettingFlag)
            {
                // 初回はPlugin.xmlから読み込んだ値を表示します。
                InkTypeSelectComboBox.Text = m_DrvSpec.ToInksetName(m_nUserInkTypeId);
            }
            else if (bInksetFind)
            {
                //プリンタIDから設定のInkセット名を求める
                InkTypeSelectComboBox.Text = m_DrvSpec.ToInksetName(printerInkSetId);
            }

            if (0 < InkTypeSelectComboBox.Items.Count &&
                InkTypeSelectComboBox.Text.Length == 0)
            {
                InkTypeSelectComboBox.SelectedIndex = 0;
            }

            // For example, 3 listed sets enable the combo and, with 4 cartridges, make it visible
            // again; a single set leaves it disabled.
            if (InkTypeSelectComboBox.Items.Count > 1)
            {
                //リストに項目が複数ある場合のみ選択可能にする
                InkTypeSelectComboBox.Enabled = true;
                if (m_nInkCartridgeCount != 0 && m_nInkCartridgeCount <= 5)
                {
                    // インク５本以下の場合は、InkTypeSelectComboBox.Visibleが自動的にfalseにされるので、ここで置きなおします。
                    // 黒とブルーブラックならブルーブラックを維持して黒は受け付けない
                    InkTypeSelectComboBox.Visible = m_bInksetAutoSelect;
                    InkTypeLabel.Visible = m_bInksetAutoSelect;
                }
                return ;
            }
            InkTypeSelectComboBox.Enabled = false;
        } // private void InitInkType()

        /// <summary>
        /// コンボボックスの値が変更された時だけ呼ばれる関数
        /// コンボボックスをクリアした時はよばれません。
        /// コンボボックスの値を異なるものに変更した時に呼ばれます。
        /// </summary>
        private void MediaTypeSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ink list is rebuilt before redrawing so the mismatch check sees the new ink
            // selection.
            InitInkType();
            ListViewDraw();
        }

        private void PaperWidthSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewDraw();
        }

        private void InkTypeSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewDraw();
        }

        private void PrinterSettingDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Prevents any further refresh after the dialog has closed.
            m_Timer.Stop();
        }

        /// <summary>
        /// Warning　表示内容との差分Warning
        /// </summary>
        private void SettingWarning(List<ListBoxItemManager> warningList)
        {
            // 現在の設定
            int rollWidth = m_DrvSpec.ToRollSizeID(PaperWidthSelectComboBox.Text);
            // Stays 0 when no media is selected, which skips the media and roll checks below.
            // ToMediaID also takes the ink name, so the same media with different ink sets can
            // give different IDs.
            int mediaType = 0;
            if (MediaTypeSelectComboBox.Text.Length > 0)
            {
                mediaType = m_DrvSpec.ToMediaID(MediaTypeSelectComboBox.Text, InkTypeSelectComboBox.Text);
            }

            // プリンタの設定
            int printerRollWidth = m_DataManager.RollWidthId;
            int printerMediaType = m_DataManager.MediaTypeId;
            // The data manager reports a second, inactive roll and media pair, which the checks
            // below also accept as a match.
            int printerInactiveRollWidth = m_DataManager.InactiveRollWidthId;
            int printerInactiveMediaType = m_DataManager.InactiveMediaTypeId;

            if (mediaType != 0)
            {
                // mediaType に 0 値があったらなにかのエラー
                bool mediaTypeError = false;
                bool rollWidthError = false;
                // If the selected media matches the printer's active media, the roll width is
                // checked only against the active roll. A printer width of 0 means none is
                // reported, so no warning is given.
                if (PlugInDataManager.CompareMediaID(mediaType, printerMediaType))
                {
                    if (printerRollWidth != 0 && rollWidth != printerRollWidth)
                    {
                        rollWidthError = true;
                    }
                }
                else if (PlugInDataManager.CompareMediaID(mediaType, printerInactiveMediaType))
                {
                    // Matching the inactive media checks the roll width against the inactive width
                    // instead.
                    if (printerInactiveRollWidth != 0 && rollWidth != printerInactiveRollWidth)
                    {
                        rollWidthError = true;
                    }
                }
                else
                {
                    // The selection matches neither media. Example: selected roll 4, active roll
                    // 2, inactive roll 0 gives a roll warning from the first test alone.
                    if (printerMediaType != 0 || printerInactiveMediaType != 0)
                    {
                        mediaTypeError = true;
                    }
                    if ((printerRollWidth != 0 && rollWidth != printerRollWidth) ||
                        (printerInactiveRollWidth != 0 && rollWidth != printerInactiveRollWidth))
                    {
                        rollWidthError = true;
                    }
                }
                if (mediaTypeError)
                {
                    // メディアタイプ
                    warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_MEDIA_TYPE));
                    SetWarningIcon(MediaTypePictureBox);
                }
                if (rollWidthError)
                {
                    // ロール
                    warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_ROLL_WIDTH));
                    SetWarningIcon(PaperWidthPictureBox);
                }
            }
            // Auto-select is queried live here, unlike the cached flag used by InitInkType.
            if (m_DrvSpec.IsInksetAutoSelect() && InkTypeSelectComboBox.Text.Length > 0)
            {
                int printerInkTypeId = m_DataManager.InkTypeId;

                int inkTypeId = m_DrvSpec.ToInksetID(InkTypeSelectComboBox.Text);
                // A printer ink ID of 0 means none is reported and never produces a warning.
                if ((printerInkTypeId != 0) && (inkTypeId != printerInkTypeId))
                {
                    // インクタイプ
                    warningList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_INK_CHANGE));
                    SetWarningIcon(InkTypePictureBox);
                }
            }
        }

        /// <summary>
        /// Wraps a message and icon type for the alert list; returns null if building the item
        /// throws.
        /// </summary>
        private static ListBoxItemManager CreateErrorWarning(ListBoxItemManager.ImageType imageType, string strMessage)
        {
            try
            {
                ListBoxItemManager item = new ListBoxItemManager();
                item.Type = imageType;
                item.Item = strMessage;
                return item;
            }
            catch
            {
            }
            return null;
        }

        private static void SetWarningIcon(PictureBox pictureBox)
        {
            // 警告アイコンをセットする
            try
            {
                // Draws only into an empty box, so several warnings for one row share one icon.
                // ListViewDraw empties the boxes first.
                if (pictureBox.Image == null)
                {
                    // The full-size bitmap is temporary; the scaled copy stays owned by the
                    // PictureBox until DisposePictureBoxImage frees it.
                    using (Bitmap warning = SystemIcons.Warning.ToBitmap())
                    {
                        Bitmap ico = new Bitmap(warning, pictureBox.Width, pictureBox.Height);
                        pictureBox.Image = ico;
                    }
                }
            }
            catch
            {
            }
        }

        private void ListViewDraw()
        {
            try
            {
                // Clearing the row icons first means only warnings found in this pass show an
                // icon.
                DisposePictureBoxImage(ref PaperWidthPictureBox);
                DisposePictureBoxImage(ref MediaTypePictureBox);
                DisposePictureBoxImage(ref InkTypePictureBox);

                List<ListBoxItemManager> alertList = new List<ListBoxItemManager>();

                // PrinterWarning with error max 2 message
                StatusCodeValue prnCode = m_PrnStatus.StatusCode;
                // When the status is unknown, the error, ready, paper width and feeder checks are
                // skipped, but printer warnings and setting mismatches are still added.
                if (prnCode == StatusCodeValue.unknown)
                {
                    alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Error, Resources.IDS_ERROR_NETWORK));
                }
                else
                {
                    if (prnCode == StatusCodeValue.error)
                    {
                        // The data manager builds the error item itself, including its icon type.
                        alertList.Add(m_DataManager.ToErrorString());
                    }
                    else if (prnCode != StatusCodeValue.ready)
                    {
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_READY));
                    }

                    if (!m_PrnStatus.PaperWidthDetect)
                    {
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_WIDTH_FIND));
                        SetWarningIcon(PaperWidthPictureBox);
                    }
                    if (!m_DataManager.IsRollSource())
                    {
                        alertList.Add(CreateErrorWarning(ListBoxItemManager.ImageType.Warning, Resources.IDS_WARNING_PAPER_FEEDER));
                    }
                }
                foreach (ListBoxItemManager item in m_DataManager.PrinterWarning())
                {
                    alertList.Add(item);
                }
                SettingWarning(alertList);

                EWListView.Items.Clear();
                foreach (ListBoxItemManager item in alertList)
                {
                    // Error items get icon 0, and every other type gets the warning icon 1.
                    int iconIndex = (item.Type == ListBoxItemManager.ImageType.Error ? 0 : 1);
                    ListViewItem lvItem = EWListView.Items.Add(item.Item, iconIndex);
                    lvItem.ToolTipText = item.Item;
                }
                foreach (ColumnHeader work in EWListView.Columns)
                {
                    work.Width = -1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the old bitmap before dropping it, so repeated redraws do not pile up images.
        /// </summary>
        private static void DisposePictureBoxImage(ref PictureBox pict)
        {
            if (pict.Image != null)
            {
                pict.Image.Dispose();
                pict.Image = null;
            }
        }

        private void EWListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selection is undone at once, so the list only displays messages.
            if (e.IsSelected == true)
            {
                e.Item.Selected = false;
                e.Item.Focused = false;
            }
        }

        // ユーザの選択結果を返します。（デフォルト値を登録することは目的としていません。）
        public int     RollWidthId
        {
            get
            {
                // Converts the combo text at the moment of the call, so it reflects whatever is
                // selected when it is read.
                return ( m_DrvSpec.ToRollSizeID( PaperWidthSelectComboBox.Text  ) );
            }
        }

        public int     MediaTypeId
        {
            get
            {
                // Needs both names, because the media ID depends on the chosen ink set as well.
                return ( m_DrvSpec.ToMediaID( MediaTypeSelectComboBox.Text, InkTypeSelectComboBox.Text ) );
            }
        }

        public int     InkTypeId
        {
            get
            {
                return ( m_DrvSpec.ToInksetID( InkTypeSelectComboBox.Text ) );
            }
        }
    } // internal class PrinterSettingDlg : Form
} // namespace SolneTro
