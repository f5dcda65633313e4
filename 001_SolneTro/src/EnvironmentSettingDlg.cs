/*
 * Shows and edits two settings, the length unit and the auto-rotate flag, held in
 * EnvironmentManager. On load it sets every caption from resources and checks the radio buttons
 * that match the current values. On OK it writes the choices back to EnvironmentManager, copies
 * the auto-rotate flag to the plug-in data singleton, then saves and shows an error message if
 * saving fails.
 */
using System;
using System.Windows.Forms;

namespace SolneTro
{
    /// <summary>
    /// 環境設定ダイアログ
    /// </summary>
    internal partial class EnvironmentSettingDlg : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnvironmentSettingDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void EnvironmentSettingDlg_Load(object sender, System.EventArgs e)
        {
            // Captions come from resources, replacing the text set in the designer.
            InitLabel();

            // Any unit other than Inch checks the mm button, so exactly one button in the group is
            // always checked.
            if (EnvironmentManager.MmInchUnit == EnvironmentManager.Unit.Inch)
            {
                InchRadioButton.Checked = true;
            }
            else
            {
                MMRadioButton.Checked = true;
            }
            if (EnvironmentManager.AutoRotate)
            {
                AutoRotateOnRadioButton.Checked = true;
            }
            else
            {
                AutoRotateOffRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// ラベルを初期化する
        /// </summary>
        private void InitLabel()
        {
            this.Text = Properties.Resources.IDS_CAPTION_ENVIRONMENT_BUTTON;
            this.UnitGroupBox.Text    = Properties.Resources.IDS_LABEL_UNIT;
            this.MMRadioButton.Text   = Properties.Resources.IDS_CAPTION_MM_RADIO;
            this.InchRadioButton.Text = Properties.Resources.IDS_CAPTION_INCH_RADIO;
            this.AutoRotateGroupBox.Text      = Properties.Resources.IDS_LABEL_AUTO_ROTATE;
            this.AutoRotateOnRadioButton.Text  = Properties.Resources.IDS_CAPTION_ON;
            this.AutoRotateOffRadioButton.Text = Properties.Resources.IDS_CAPTION_OFF;
            this.OKButton.Text     = Properties.Resources.IDS_CAPTION_OK;
            this.CloseButton.Text  = Properties.Resources.IDS_CAPTION_CANCEL;
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // Inch is stored whenever mm is not checked.
            if (this.MMRadioButton.Checked)
            {
                EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Mm;
            }
            else
            {
                EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Inch;
            }

            // Checking OFF clears the flag, because only the ON button's state is read.
            EnvironmentManager.AutoRotate = this.AutoRotateOnRadioButton.Checked;

            // The plug-in data gets the same value here, as the in-memory settings have just
            // changed.
            PlugInDataManager.SingletonPlugInDataManager.AutoRotate = EnvironmentManager.AutoRotate;

            // The in-memory values stay changed even when saving fails. The button's DialogResult
            // is OK, so the dialog still closes after the error message.
            if (!EnvironmentManager.WriteEnvironment())
            {
                this.DispSaveError();
            }
        }

        /// <summary>
        /// 保存エラーメッセージ表示
        /// </summary>
        private void DispSaveError()
        {
            System.Windows.Forms.MessageBox.Show(Properties.Resources.IDS_ERRMES_SAVEFILE,
                                                 this.Text,
                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                 System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
