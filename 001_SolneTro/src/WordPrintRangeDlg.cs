/*
 * Shows a modal dialog for choosing a print range: all pages, the current page, or a typed page
 * string. The constructor receives the current range type, page string and highest allowed page
 * number. Load applies captions and selects the matching radio button. Selecting the page-string
 * option enables the text box, and leaving that option clears it. OK validates the typed string
 * against the separator rules and the page limit, storing it only when valid and otherwise keeping
 * the dialog open. The caller reads the result through PrintRangeType and RangeOfPages.
 */
using System;
using System.Windows.Forms;
using Office2000.Word;

namespace SolneTro
{
    internal partial class WordPrintRangeDlg : Form
    {
        private WdPrintOutRange m_PrintRangeType;
        /// <summary>
        /// Holds the string passed to the constructor until a successful OK replaces it with the
        /// validated text.
        /// </summary>
        private string m_RangeOfPages;
        /// <summary>
        /// Upper bound for every page number typed into the range box.
        /// </summary>
        private int m_PageNumber;
        //------------------------------------------------
        public WordPrintRangeDlg(object printRangeType, string rangeOfPages, int pageNumber)
        {
            InitializeComponent();
            // The argument must unbox to WdPrintOutRange; other types throw here.
            m_PrintRangeType = (WdPrintOutRange)printRangeType;
            m_RangeOfPages = rangeOfPages;
            m_PageNumber = pageNumber;
        }

        //------------------------------------------------
        // Form Method
        //------------------------------------------------
        private void WordPrintRangeDlg_Load(object sender, EventArgs e)
        {
            InitLabel();
            InitPrintRangeRadio();
        }

        /// <summary>
        /// ラベルを初期化
        /// </summary>
        private void InitLabel()
        {
            this.Text = Properties.Resources.IDS_CAPTION_PRINT_RANGE_CHANGE;

            AllPageRadioButton.Text = Properties.Resources.IDS_CAPTION_ALL_PAGE_RADIO;
            CurrentPageRadioButton.Text = Properties.Resources.IDS_CAPTION_CURRENT_PAGE_RADIO;
            SelectPageRadioButton.Text = Properties.Resources.IDS_CAPTION_SELECTED_PAGE_RADIO;
            OKButton.Text = Properties.Resources.IDS_CAPTION_OK;
            CloseButton.Text = Properties.Resources.IDS_CAPTION_CANCEL;
        }

        //------------------------------------------------
        // Initialize
        //------------------------------------------------
        /// <summary>
        /// 印刷範囲ラジオボタン初期化
        /// </summary>
        private void InitPrintRangeRadio()
        {
            // The range-of-pages case does not enable the text box itself; checking the radio
            // raises CheckedChanged, and that handler enables the box.
            switch (m_PrintRangeType)
            {
                case WdPrintOutRange.wdPrintAllDocument:
                    AllPageRadioButton.Checked = true;
                    SelectPageTextBox.Enabled = false;
                    break;
                case WdPrintOutRange.wdPrintRangeOfPages:
                    SelectPageRadioButton.Checked = true;
                    SelectPageTextBox.Text = m_RangeOfPages;
                    break;
                default:
                    CurrentPageRadioButton.Checked = true;
                    SelectPageTextBox.Enabled = false;
                    break;
            }
        }
        //------------------------------------------------
        // Method
        //------------------------------------------------
        /// <summary>
        /// SelectPageRadioButton_CheckedChanged
        /// </summary>
        private void SelectPageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectPageRadioButton.Checked)
            {
                // 「印刷ページ指定」入力テキスト有効
                SelectPageTextBox.Enabled = true;
            }
            else
            {
                // Leaving the page-string option discards the typed text, but the stored
                // m_RangeOfPages is left unchanged.
                SelectPageTextBox.Enabled = false;
                SelectPageTextBox.Text = "";
            }
        }
        //------------------------------------------------
        // Property
        //------------------------------------------------
        /// <summary>
        /// プリント範囲タイプ
        /// </summary>
        public WdPrintOutRange PrintRangeType
        {
            get
            {
                // All pages is the fallback whenever neither of the other two buttons is checked.
                if (CurrentPageRadioButton.Checked)
                {
                    return WdPrintOutRange.wdPrintCurrentPage;
                }
                else if (SelectPageRadioButton.Checked)
                {
                    return WdPrintOutRange.wdPrintRangeOfPages;
                }
                else
                {
                    return WdPrintOutRange.wdPrintAllDocument;
                }
            }
        }
        /// <summary>
        /// 印刷範囲指定文字列
        /// </summary>
        public string RangeOfPages
        {
            // If the user chose another option or cancelled, this is still the constructor's
            // string.
            get { return m_RangeOfPages; }
        }
        //------------------------------------------------
        // Control Event
        //------------------------------------------------
        private void OKButton_Click(object sender, EventArgs e)
        {
            bool bErrMes = false;
            bool bCheckOK = true;
            if (PrintRangeType == WdPrintOutRange.wdPrintRangeOfPages)
            {
                if (!CheckRangeTextBox(SelectPageTextBox.Text))
                {
                    bErrMes = true;
                    bCheckOK = false;
                }
            }
            if(!bCheckOK) {
                // Clearing DialogResult overrides the OK button's own result, so the dialog stays
                // open for correction.
                this.DialogResult = DialogResult.None;
                if(bErrMes) {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.IDS_ERRMES_PAGE_RANGE, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    SelectPageTextBox.Focus();
                }
            }
        }
        //------------------------------------------------
        // Method
        //------------------------------------------------
        /// <summary>
        /// 印刷ページ指定方法文字列を解析して印刷ページを指定
        /// </summary>
        private bool CheckRangeTextBox(string strRange)
        {
            // Rejects empty input and misplaced separators before parsing. For example, "1,,2",
            // "3--5", "-4" and "2," all fail, while "1,3-5" goes on to CheckRange.
            if (strRange.Length == 0 ||
                strRange.Contains("--") ||
                strRange.Contains(",,") ||
                strRange.Contains(",-") ||
                strRange.Contains("-,") ||
                strRange.StartsWith("-") ||
                strRange.StartsWith(",") ||
                strRange.EndsWith("-") ||
                strRange.EndsWith(",") )
            {
                return false;
            }

            // 指定範囲チェック
            bool bRet = false;
            if (CheckRange(strRange))
            {
                // Stored only after every page number has passed, so a rejected entry leaves the
                // previous string in place.
                m_RangeOfPages = strRange;
                bRet = true;
            }
            
            return bRet;
        }

        /// <summary>
        /// チェック用関数
        /// </summary>
        /// <param name="range"></param>
        private bool CheckRange(string range)
        {
            char[] sepComma = { ',' };
            char[] sepHyphen = { '-' };
            string [] arr = range.Split(sepComma);
            string [] secondArr = null ;
            foreach (var item in arr)
            {
                secondArr = item.Split(sepHyphen);
                // Each comma part must be one page or a start-end pair. "1-2-3" fails, and
                // reversed pairs like "5-3" pass.
                switch(secondArr.Length) {
                    case 1:
                        if (!CheckPageNumberString(secondArr[0])) return false;
                        break;
                    case 2:
                        if (!CheckPageNumberString(secondArr[0])) return false;
                        if (!CheckPageNumberString(secondArr[1])) return false;
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 0から印刷対象ページ数の間に収まってるか
        /// </summary>
        private bool CheckPageNumberString(string strPage)
        {
            bool bRet = false;
            int intPageNumber = 0;
            if (int.TryParse(strPage, out intPageNumber))
            {
                // Only the upper bound is checked. With m_PageNumber 10, "0" and "10" pass, "11"
                // fails, and text or overflowing numbers fail TryParse.
                if (intPageNumber <= m_PageNumber)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

    }
}
