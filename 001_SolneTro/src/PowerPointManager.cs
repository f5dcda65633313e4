/*
 * Adapts a running PowerPoint application to the OfficeApp base so the same printing flow can
 * drive it. The constructor and Initialize attach to the application, and window activations are
 * forwarded as document changes. Slide size is converted between points and the base's size units,
 * then checked against fixed limits. Print temporarily rewrites the active presentation's print
 * options from the stored range type and page string, prints, and always puts the original options
 * back. TotalPrintPages parses the same page string to predict how many slides will print.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;

using Office91 = Office2000.Core;
using PP = Office2000.PowerPoint;

namespace SolneTro
{
    class PowerPointManager : OfficeApp
    {
        /// <summary>
        /// Sizes are in the units CreateNewPaper converts with 72/254, so these limits are 890,
        /// 1270 and, in integer arithmetic, 14224 (142240 / 10).
        /// </summary>
        private const int PPT_MIN_WIDTH = 10 * 89;
        private const int PPT_MIN_LENGTH = 10 * 127;
        private const int PPT_MAX_LENGTH = 560 * 254 / 10;
        private PP.Application m_App;
        /// <summary>
        /// Starts as ppPrintCurrent. Print and TotalPrintPages both read it, and the PrintRangeType
        /// property changes it.
        /// </summary>
        private PP.PpPrintRangeType m_PrintRangeType;
        public PowerPointManager(PP.Application appObj)
        {
            m_App = appObj;
            m_AppType = AppType.PowerPoint;
            m_OfficeVersion = GetOfficeVersion(m_App.Version);
            m_PrintRangeType = PP.PpPrintRangeType.ppPrintCurrent;
        }
        #region //OfficeAppインターフェースの実装
        public override Office91.CommandBars GetCommandBars
        {
            get 
            {
                return m_App.CommandBars; 
            }
        }
        /// <summary>
        /// Must be paired with UnInitialize on the same application object; otherwise the
        /// WindowActivate handler stays attached.
        /// </summary>
        public override void Initialize()
        {
            m_App.WindowActivate += OnWindowActivate;
        }
        public override void UnInitialize()
        {
            m_App.WindowActivate -= OnWindowActivate;
        }
        /// <summary>
        /// Ignores which presentation and window were activated; every activation triggers the
        /// base's OnDocumentChange.
        /// </summary>
        private void OnWindowActivate(PP.Presentation Pres, PP.DocumentWindow Wn)
        {
            OnDocumentChange();
        }
        public override System.IntPtr GetActiveWindowHandle
        {
            get
            {
                // Returns the main window of the process this code runs in, which is IntPtr.Zero
                // when that process has no main window.
                IntPtr hWnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                return hWnd;
            }
        }
        public override bool CheckBeforePrinting(ref bool bErrMesDisplayed)
        {
            // Refuses to print only when no presentation is open. It never sets bErrMesDisplayed,
            // so the caller's value is left unchanged.
            if (m_App.Presentations.Count == 0)
            {
                return false;
            }
            return true;
        }
        public override string GetActivePrinter()
        {
            try
            {
                // Any failure, such as having no active presentation, yields an empty string
                // instead of an exception.
                return m_App.ActivePresentation.PrintOptions.ActivePrinter;
            }
            catch
            {
                return "";
            }
        }
        public override void SetActivePrinter(string printerName)
        {
            // Saves the current printer first so ResetActivePrinter can restore it. Calling this
            // twice before a reset keeps only the printer active at the second call.
            m_BeforePrinterName = m_App.ActivePresentation.PrintOptions.ActivePrinter;
            m_App.ActivePresentation.PrintOptions.ActivePrinter = printerName;
        }
        public override void ResetActivePrinter()
        {
            // Restores only once: the saved name is cleared afterwards, so a second reset or a
            // reset without a prior set does nothing.
            if (m_BeforePrinterName.Length > 0)
            {
                m_App.ActivePresentation.PrintOptions.ActivePrinter = m_BeforePrinterName;
                m_BeforePrinterName = "";
            }
        }
        //印刷
        public override void Print()
        {
            // Each option changed below is captured first so the finally block can restore the
            // presentation exactly as the user left it.
            int FromPage = -1;
            int ToPage = -1;
            Office91.MsoTriState PrintInBG = Office91.MsoTriState.msoTrue;
            PP.PpPrintRangeType OldPrintRangeType = m_App.ActivePresentation.PrintOptions.RangeType;
            Dictionary<int, int> sourcePageList = new Dictionary<int, int>();
            foreach (PP.PrintRange printRange in m_App.ActivePresentation.PrintOptions.Ranges)
            {
                // If the presentation's existing ranges share a start slide, Dictionary.Add throws
                // here, before any option has been changed.
                sourcePageList.Add(printRange.Start, printRange.End);
            }
            PP.PpPrintOutputType OldOutputType = m_App.ActivePresentation.PrintOptions.OutputType;
            Office91.MsoTriState   OldFrameSlides = m_App.ActivePresentation.PrintOptions.FrameSlides;
            PP.PpPrintColorType OldPrintColorType = m_App.ActivePresentation.PrintOptions.PrintColorType;
            Office91.MsoTriState OldPrintInBackground = m_App.ActivePresentation.PrintOptions.PrintInBackground;


            m_App.ActivePresentation.PrintOptions.OutputType = PP.PpPrintOutputType.ppPrintOutputSlides;
            m_App.ActivePresentation.PrintOptions.FrameSlides = Office91.MsoTriState.msoFalse;
            // Writes back the value just read, so the colour setting is left as the user had it.
            m_App.ActivePresentation.PrintOptions.PrintColorType = OldPrintColorType;
            // Background printing in the options is turned off from Office 2010 on and on for
            // older versions, whereas the PrintInBG argument passed to PrintOut is always msoTrue.
            if (Version >= OfficeVersion.Office2010) {
                m_App.ActivePresentation.PrintOptions.PrintInBackground = Office91.MsoTriState.msoFalse;
            } else {
                m_App.ActivePresentation.PrintOptions.PrintInBackground = Office91.MsoTriState.msoTrue;
            }

            try
            {
                // Set inside the try so that the finally block restores the old range type even
                // when parsing fails.
                m_App.ActivePresentation.PrintOptions.RangeType = m_PrintRangeType;
                if (m_PrintRangeType == PP.PpPrintRangeType.ppPrintSlideRange)
                {
                    try
                    {
                        char[] sepComma = { ',' };
                        char[] sepHyphen = { '-' };
                        // Turns a page string such as "1,3-5" into start/end pairs {1:1, 3:5}. A
                        // part with more than one hyphen, like "1-2-3", throws.
                        string[] pageArr = m_RangeOfPages.Split(sepComma);
                        string[] wkArr = null;
                        int pageStart = 0;
                        int pageEnd = 0;
                        Dictionary<int, int> addPageList = new Dictionary<int, int>();
                        foreach (string wkPage in pageArr) {
                            wkArr = wkPage.Split(sepHyphen);
                            if (wkArr.Length == 1)
                            {
                                pageStart = int.Parse(wkArr[0]);
                                // A start slide repeated, as in "2,2-4", makes Dictionary.Add
                                // throw ArgumentException; non-numeric parts make int.Parse throw.
                                addPageList.Add(pageStart, pageStart);
                            }
                            else if (wkArr.Length == 2)
                            {
                                pageStart = int.Parse(wkArr[0]);
                                pageEnd = int.Parse(wkArr[1]);
                                addPageList.Add(pageStart, pageEnd);
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        if (addPageList.Count > 0)
                        {
                            // Existing ranges are cleared first, so the parsed pairs replace them
                            // instead of being appended.
                            m_App.ActivePresentation.PrintOptions.Ranges.ClearAll();
                            foreach (System.Collections.Generic.KeyValuePair<int, int> pageKV in addPageList)
                            {
                                m_App.ActivePresentation.PrintOptions.Ranges.Add(pageKV.Key, pageKV.Value);
                            }
                        }
                    }
                    catch
                    {
                        // Any parse error skips printing and reaches the caller as a failed print.
                        // The finally block still restores the options.
                        throw;
                    }
                }
                // Errors from PrintOut reach the caller after the finally block has run.
                m_App.ActivePresentation.PrintOut(FromPage, ToPage, string.Empty, m_Copies, PrintInBG);
            }
            finally {
                // Restores the range type and the captured ranges, then the output, frame, colour
                // and background settings, whether printing succeeded or threw.
                m_App.ActivePresentation.PrintOptions.RangeType = OldPrintRangeType;
                m_App.ActivePresentation.PrintOptions.Ranges.ClearAll();
                foreach (System.Collections.Generic.KeyValuePair<int, int> pageKV in sourcePageList)
                {
                    m_App.ActivePresentation.PrintOptions.Ranges.Add(pageKV.Key, pageKV.Value);
                }
                m_App.ActivePresentation.PrintOptions.OutputType = OldOutputType;
                m_App.ActivePresentation.PrintOptions.FrameSlides = OldFrameSlides;
                m_App.ActivePresentation.PrintOptions.PrintColorType = OldPrintColorType;
                m_App.ActivePresentation.PrintOptions.PrintInBackground = OldPrintInBackground;
            }
        }

        public override int MinWidth
        {
            get { return PPT_MIN_WIDTH; }
        }
        public override int MinLength
        {
            get { return PPT_MIN_LENGTH; }
        }
        public override int MaxLength
        {
            get { return PPT_MAX_LENGTH; }
        }
        /// <summary>
        /// Portrait slides need width 890–14224 and height 1270–14224; landscape or square slides
        /// need the reverse minimums. A 720 × 540 pt slide gives 2540 × 1905, which is landscape
        /// and passes.
        /// </summary>
        public override bool IsPrintableSize()
        {
            bool bIsOK = true;
            if (Vertical)
            {
                if (PaperWidth < PPT_MIN_WIDTH || PaperWidth > PPT_MAX_LENGTH)
                {
                    bIsOK = false;
                }
                else if (PaperHeight < PPT_MIN_LENGTH || PaperHeight > PPT_MAX_LENGTH)
                {
                    bIsOK = false;
                }
            }
            else
            {
                if (PaperWidth < PPT_MIN_LENGTH || PaperWidth > PPT_MAX_LENGTH)
                {
                    bIsOK = false;
                }
                else if (PaperHeight < PPT_MIN_WIDTH || PaperHeight > PPT_MAX_LENGTH)
                {
                    bIsOK = false;
                }
            }
            return bIsOK;
        }
        public override int PaperNumber
        {
            get { return m_App.ActivePresentation.Slides.Count; }
        }
        /// <summary>
        /// Converts sizes to points with 72/254: Width 2100 becomes about 595.28 pt. The new
        /// presentation gets a window and one title slide before the size is applied.
        /// </summary>
        public override void CreateNewPaper(int Width, int Length, bool Vertical)
        {
            // プレゼンテーションを新規作成
            m_App.Presentations.Add(Office91.MsoTriState.msoTrue);
            // スライドを1ページ追加します。
            m_App.ActivePresentation.Slides.Add(1, PP.PpSlideLayout.ppLayoutTitle);
            // スライドサイズを設定
            m_App.ActivePresentation.PageSetup.SlideWidth = (float)(Width * 72.0 / 254.0);
            m_App.ActivePresentation.PageSetup.SlideHeight = (float)(Length * 72.0 / 254.0);
        }
        public override int PaperWidth
        {
            // Converts points back with 254/72 and rounds by adding 0.5 before truncating, so
            // 595.28 pt returns 2100.
            get { return (int)((m_App.ActivePresentation.PageSetup.SlideWidth * 254.0f / 72.0f) + 0.5); }
        }
        public override int PaperHeight
        {
            get { return (int)((m_App.ActivePresentation.PageSetup.SlideHeight * 254.0f / 72.0f) + 0.5); }
        }
        public override bool Vertical 
        {
            get 
            {
                // Square slides count as not vertical, which sends them to the landscape limits in
                // IsPrintableSize.
                return m_App.ActivePresentation.PageSetup.SlideWidth < m_App.ActivePresentation.PageSetup.SlideHeight;
            }
        }
        #endregion
        public override object PrintRangeType
        {
            //列挙型を明示的にobjectに変換すると判別できないエラーが発生する
            get { return m_PrintRangeType; }
            // The value is unboxed to PpPrintRangeType; null or an unrelated type throws at this
            // cast.
            set { m_PrintRangeType = (PP.PpPrintRangeType)value; }
        }
        /// <summary>
        /// All prints every slide, and a slide range counts its parts: "1,3-5" gives 1 + (|5 − 3| +
        /// 1) = 4. Reversed parts like "5-3" count the same, and overlapping parts are counted
        /// twice.
        /// </summary>
        public override int TotalPrintPages()
        {
            int nTotal = 0;
            if (m_PrintRangeType == PP.PpPrintRangeType.ppPrintAll)
            {
                nTotal = PaperNumber;
            }
            else if (m_PrintRangeType == PP.PpPrintRangeType.ppPrintSlideRange)
            {
                int nPageTotal = 0;
                char[] sepComma = { ',' };
                char[] sepHyphen = { '-' };
                string[] pageArr = m_RangeOfPages.Split(sepComma);
                string[] wkArr = null;
                foreach (string wkPage in pageArr) {
                    wkArr = wkPage.Split(sepHyphen);
                    switch (wkArr.Length) {
                        case 1:
                            nPageTotal++;
                            break;
                        case 2:
                            nPageTotal += Math.Abs(int.Parse(wkArr[1]) - int.Parse(wkArr[0]));
                            nPageTotal++;
                            break;
                        default:
                            // A part with several hyphens makes the total 0, but a non-numeric
                            // part makes int.Parse throw instead.
                            return 0;
                    }
                }
                nTotal = nPageTotal;
            } else {
                // Every other range type, including the default ppPrintCurrent, counts as one
                // slide.
                nTotal = 1;
            }
            return nTotal;
        }

    }
}
