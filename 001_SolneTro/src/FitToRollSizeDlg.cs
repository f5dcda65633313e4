/*
 * Presents a borderless panel with two radio buttons, each paired with an image, for choosing a
 * vertical or a horizontal orientation. The designer routes both buttons' CheckedChanged events to
 * one handler, which raises them again as FitToRollVerticalRadioChange so a host can react. The
 * host then reads the choice back through VerticalRadioButtonChecked. Init selects a button and
 * can lock both buttons based on the given width and height. Load replaces the designer captions
 * and images with resource values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolneTro
{
    internal partial class FitToRollSizeDlg : Form
    {
        #region イベント通知定義
        /// <summary>
        /// " 横/縦 " 値切り替えイベント
        /// </summary>
        public event EventHandler FitToRollVerticalRadioChange;
        /// <summary>
        /// Raises FitToRollVerticalRadioChange only when at least one handler is attached; with
        /// none, the call does nothing.
        /// </summary>
        protected void OnVerticalRadioChange(EventArgs e)
        {
            if (FitToRollVerticalRadioChange != null)
                FitToRollVerticalRadioChange(this, e);
        }
        #endregion

        public FitToRollSizeDlg()
        {
            InitializeComponent();
        }

        //--------------------------------------
        // Form Method
        //--------------------------------------
        private void FitToRollSizeDlg_Load(object sender, EventArgs e)
        {
            InitLabel();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the state actually changes, so handlers
        /// attached before Init may already be notified from here.
        /// </summary>
        public void Init(bool bVerticalRadio, int nWidth, int nHeight)
        {
            if (bVerticalRadio)
                VerticalRadioButton.Checked = true;
            else
                HorizonRadioButton.Checked = true;

            // Both buttons stay enabled only when the sides strictly match the chosen orientation.
            // With vertical, 100 wide by 200 high stays enabled and 200 by 100 locks both buttons.
            // Equal sides lock either orientation.
            bool bEnable  = true;
            if (bVerticalRadio)
            {
                if (nWidth >= nHeight)
                    bEnable = false;
            }
            else
            {
                if (nHeight >= nWidth)
                    bEnable = false;
            }

            VerticalRadioButton.Enabled = bEnable;
            HorizonRadioButton.Enabled = bEnable;
        }

        /// <summary>
        /// ラベルを初期化
        /// </summary>
        private void InitLabel()
        {
            VerticalRadioButton.Text = Properties.Resources.IDS_CAPTION_VERTICAL_RADIO;
            HorizonRadioButton.Text = Properties.Resources.IDS_CAPTION_HORIZON_RADIO;

            VerticalPictureBox.Image = Properties.Resources.IDB_PrinterTate;
            HorizonPictureBox.Image = Properties.Resources.IDB_PrinterYoko;
        }
        //--------------------------------------
        /// <summary>
        /// VerticalRadioButton_CheckedChanged
        /// </summary>
        private void VerticalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            OnVerticalRadioChange(e);
        }

        /// <summary>
        /// 縦（横）ラジオが選択されているか
        /// </summary>
        public bool VerticalRadioButtonChecked
        {
            get { return VerticalRadioButton.Checked; }
        }
    }
}
