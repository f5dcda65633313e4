/*
 * Lets the user pick a PowerPoint print range (all slides, the current slide or a typed slide
 * range), starting from the range type and range text passed to the constructor. Loading sets the
 * localized captions and checks the radio button for the given type. OK validates a typed range
 * against the slide count and keeps the dialog open on bad input; the owner then reads
 * PrintRangeType from the radio buttons and RangeOfPages from the last accepted range text.
 */
using System;
using System.Windows.Forms;
using Office2000.PowerPoint;
using SolneTro.Properties;

namespace SolneTro {
    internal partial class PptPrintRangeDlg : Form {
        private PpPrintRangeType m_PrintRangeType;
        /// <summary>
        /// Starts as the constructor's text and is replaced only when a typed range passes
        /// validation on OK, so RangeOfPages keeps the old text when another choice is made.
        /// </summary>
        private string m_RangeOfPages;
        /// <summary>
        /// Upper bound for every page number in a typed range.
        /// </summary>
        private int m_SlideNumber;

        public PptPrintRangeDlg(object printRangeType, string rangeOfPages, int slideNumber) {
            InitializeComponent();
            m_PrintRangeType = (PpPrintRangeType)printRangeType;
            m_RangeOfPages = rangeOfPages;
            m_SlideNumber = slideNumber;
        }

        #region form event

        private void PptPrintRangeDlg_Load(object sender, EventArgs e) {
            InitLabel();
            InitPrintRangeRadio();
        }

        private void InitLabel() {
            Text = Resources.IDS_CAPTION_PRINT_RANGE_CHANGE;
            AllSlideRadioButton.Text = Resources.IDS_CAPTION_ALL_SLIDE_RADIO;
            CurrentSlideRadioButton.Text = Resources.IDS_CAPTION_CURRENT_SLIDE_RADIO;
            SelectSlideRadioButton.Text = Resources.IDS_CAPTION_SELECTED_SLIDE_RADIO;
            OKButton.Text = Resources.IDS_CAPTION_OK;
            CloseButton.Text = Resources.IDS_CAPTION_CANCEL;
        }

        private void InitPrintRangeRadio() {
            switch (m_PrintRangeType) {

            // Any type not listed is shown as the current slide.
            default:
            case PpPrintRangeType.ppPrintCurrent:
                CurrentSlideRadioButton.Checked = true;
                SelectSlideTextBox.Enabled = false;
                break;

            case PpPrintRangeType.ppPrintAll:
                AllSlideRadioButton.Checked = true;
                SelectSlideTextBox.Enabled = false;
                break;


            case PpPrintRangeType.ppPrintSlideRange:
                // Checking this button runs SelectSlideRadioButton_CheckedChanged, which enables
                // the box before the text is filled in.
                SelectSlideRadioButton.Checked = true;
                SelectSlideTextBox.Text = m_RangeOfPages;
                break;
            }
        }

        private void SelectSlideRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (SelectSlideRadioButton.Checked) {
                SelectSlideTextBox.Enabled = true;
            } else {
                SelectSlideTextBox.Enabled = false;
                SelectSlideTextBox.Text = "";
            }
        }
        #endregion

        public PpPrintRangeType PrintRangeType {
            get {
                // With no button checked, this reports all slides.
                PpPrintRangeType range = PpPrintRangeType.ppPrintAll;

                if (CurrentSlideRadioButton.Checked) {
                    range = PpPrintRangeType.ppPrintCurrent;
                } else if (SelectSlideRadioButton.Checked) {
                    range = PpPrintRangeType.ppPrintSlideRange;
                }

                return range;
            }
        }

        public string RangeOfPages {
            get {
                return m_RangeOfPages;
            }
        }

        private void OKButton_Click(object sender, EventArgs e) {
            if (PrintRangeType == PpPrintRangeType.ppPrintSlideRange) {
                if (CheckRangeTextBox(SelectSlideTextBox.Text) == false) {
                    // Keeps the dialog open even though the OK button's DialogResult is OK.
                    DialogResult = DialogResult.None;
                    MessageBox.Show(Resources.IDS_ERRMES_PAGE_RANGE, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SelectSlideTextBox.Focus();
                }
            }
        }

        #region check page range
        /// <summary>
        /// Rejects empty text, doubled or adjacent separators, and leading or trailing separators
        /// before CheckRange parses the pieces; on success the text becomes RangeOfPages.
        /// </summary>
        private bool CheckRangeTextBox(string strRange) {
            if (strRange.Length == 0)
                return false;

            if (strRange.Contains("--"))
                return false;

            if (strRange.Contains(",,"))
                return false;

            if (strRange.Contains(",-"))
                return false;

            if (strRange.Contains("-,"))
                return false;

            if (strRange.StartsWith("-"))
                return false;

            if (strRange.StartsWith(","))
                return false;

            if (strRange.EndsWith("-"))
                return false;

            if (strRange.EndsWith(","))
                return false;

            bool ret = false;
            if (CheckRange(strRange) == true) {
                m_RangeOfPages = strRange;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Each comma-separated piece must be a single page or two pages joined by one dash; with
        /// at least 5 slides "1-3,5" passes while "1-2-3" fails. The two pages are not compared, so
        /// "3-1" passes.
        /// </summary>
        private bool CheckRange(string range) {
            char[] delimiterComma = { ',' };
            char[] delimiterdash = { '-' };

            string[] strRange = range.Split(delimiterComma);
            string[] arraydash;

            foreach (string s in strRange) {
                arraydash = s.Split(delimiterdash);

                switch (arraydash.Length) {
                case 1:
                    if (CheckPageNumberString(arraydash[0]) == false)
                        return false;
                    break;

                case 2:
                    if (CheckPageNumberString(arraydash[0]) == false)
                        return false;
                    if (CheckPageNumberString(arraydash[1]) == false)
                        return false;
                    break;
                default:
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// int.TryParse accepts surrounding whitespace, so " 2 " counts as page 2; zero, or any
        /// number above the slide count, fails.
        /// </summary>
        private bool CheckPageNumberString(string strPage) {
            bool retvalue = false;
            int intPage;
            if (int.TryParse(strPage, out intPage)) {
                if (intPage > 0 && intPage <= m_SlideNumber) {
                    retvalue = true;
                }
            }
            return retvalue;
        }

        #endregion
    }
}
