/*
 * Adapts a running Excel instance to the plug-in's OfficeApp interface. It reports paper size and
 * orientation from the active worksheet's page setup, checks that Excel's Print command is
 * available, switches Excel's active printer for a while, and prints either the whole workbook or
 * the selected sheets. SetActivePrinter saves Excel's current printer before changing it, and
 * ResetActivePrinter restores that saved value, so the reset depends on the set having run first.
 * Print forces every printed worksheet onto a single page, which is why TotalPrintPages can return
 * a plain sheet count. Between Initialize and UnInitialize, each workbook activation is passed to
 * the base class as a document change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using stdole;

using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

using SolneTro.Properties;

using Office2000 = Microsoft.Office.Interop;

namespace SolneTro
{
    /// <summary>
    /// Orders integers from largest to smallest by returning the second value minus the first. For
    /// example, Compare(3, 5) returns 2, so 3 sorts after 5.
    /// </summary>
    class ReverseIntegerComparer : IComparer<int>
    {
        public int Compare(int nValue1, int nValue2)
        {
            return (nValue2 - nValue1);
        }
    }
    class ExcelManager : OfficeApp
    {
        /// <summary>
        /// Control IDs that CheckBeforePrinting looks for in Excel's active menu bar: the File
        /// popup and the Print entry inside it.
        /// </summary>
        private const int XLS_FILE_MENU_ID = 30002;
        private const int XLS_PRINT_MENU_ID = 4;
        /// <summary>
        /// Lower bounds on paper size, in whatever units PaperWidth and PaperHeight return;
        /// IsPrintableSize compares against them.
        /// </summary>
        private const int EXCEL_MIN_WIDTH = 890;
        private const int EXCEL_MIN_LENGTH = 1270;
        private Excel.Application m_App;
        public enum ExcelPrintRangeType
        {
            AllBook,
            SelectedSeet
        }
        /// <summary>
        /// Printer name passed to PrintOut. SetActivePrinter sets it, and ResetActivePrinter clears
        /// it to an empty string.
        /// </summary>
        private string m_ActivePrinter;
        /// <summary>
        /// Chooses between printing the whole workbook and printing only the selected sheets; the
        /// constructor starts it at the selected sheets.
        /// </summary>
        private ExcelPrintRangeType m_PrintRangeType;

        public ExcelManager(Excel.Application appObj)
        {
            m_ActivePrinter = "";
            m_App = appObj;
            m_AppType = AppType.Excel;
            // Sets this thread's culture from the locale ID of Excel's user-interface language, so
            // culture-dependent formatting and parsing on this thread follow Excel's UI language.
            System.Threading.Thread.CurrentThread.CurrentCulture =
               new System.Globalization.CultureInfo(
               m_App.LanguageSettings.get_LanguageID(
                   MsoAppLanguageID.msoLanguageIDUI));
            // The Office version is derived from Excel's version string; Print later uses it to
            // choose the collate argument.
            m_OfficeVersion = GetOfficeVersion(m_App.Version);
            m_PrintRangeType = ExcelPrintRangeType.SelectedSeet;
        }
        #region override method
        public override global::Office2000.Core.CommandBars GetCommandBars
        {
            get
            {
                return m_App.CommandBars;
            }
        }
        public override void Initialize()
        {
            // Processes pending window messages before subscribing to workbook activation.
            Application.DoEvents();
            // Each workbook activation is reported through OnDocumentChange. UnInitialize must
            // remove this same handler.
            m_App.WorkbookActivate += OnWorkbookActivate;
        }
        public override void UnInitialize()
        {
            m_App.WorkbookActivate -= OnWorkbookActivate;
        }
        private void OnWorkbookActivate(Excel.Workbook Wb)
        {
            OnDocumentChange();
        }
        public override IntPtr GetActiveWindowHandle
        {
            get
            {
                // Excel supplies no window handle here, so callers always receive IntPtr.Zero.
                return IntPtr.Zero;
            }
        }
        public override bool CheckBeforePrinting(ref bool bErrMesDisplayed)
        {
            // With no open workbook there is nothing to print. The method returns false without
            // showing a message, so bErrMesDisplayed keeps the value the caller gave it.
            if (null == m_App.ActiveWorkbook)
            {
                return false;
            }
            // This is need, since Pane Editing couldn't do accurate printing.
            CommandBar bar = m_App.CommandBars.ActiveMenuBar;
            CommandBarPopup popup = null;
            bool bResult = true;
            // Finds the File popup by both its ID and its control type. If the menu bar has no
            // such popup, popup stays null and the check passes.
            foreach (CommandBarControl ctrl in bar.Controls)
            {
                if ((ctrl.Id == XLS_FILE_MENU_ID) && (MsoControlType.msoControlPopup == ctrl.Type))
                {
                    popup = ctrl as CommandBarPopup;
                    break;
                }
            }
            if (popup != null)
            {
                foreach (CommandBarControl ctrl in popup.Controls)
                {
                    // Only the Print entry decides the result. If it is enabled, the method
                    // returns true. If it is disabled, the editing error is shown, false is
                    // returned, and bErrMesDisplayed tells the caller that a message was already
                    // shown.
                    if (ctrl.Id == XLS_PRINT_MENU_ID)
                    {
                        if (ctrl.Enabled)
                        {
                            break;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(SolneTro.Properties.Resources.IDS_ERRMES_EXCEL_EDITTING,
                                    SolneTro.Properties.Resources.IDS_PLUGIN_NAME,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            bResult = false;
                            bErrMesDisplayed = true;
                            break;
                        }
                    }
                }
            }
            return bResult;
        }
        public override String GetActivePrinter()
        {
            try
            {
                // Excel's ActivePrinter has the form "Name on Port"; cutting at the last " on "
                // turns "Printer A on Ne01:" into "Printer A". A string without " on ", an empty
                // string or any COM error all produce an empty string.
                string retPrinterName = m_App.ActivePrinter;
                if (retPrinterName.Length != 0)
                {
                    int j = retPrinterName.LastIndexOf(" on ");
                    if (j != -1)
                    {
                        return retPrinterName.Substring(0, j);
                    }
                }
            }
            catch
            {
            }
            return "";
        }
        public override void SetActivePrinter(String printerName)
        {
            // The full previous ActivePrinter string, port included, is kept so that
            // ResetActivePrinter can restore it exactly.
            m_BeforePrinterName = m_App.ActivePrinter;
            m_ActivePrinter = printerName;
            // When CheckActivePrinterWithPort returns true for Excel's current printer and the
            // requested one, Excel is switched to another installed printer through
            // SelectFindFirstPrinter.
            if (CheckActivePrinterWithPort(m_App.ActivePrinter, printerName))
            {
                SelectFindFirstPrinter(printerName);
            }
        }
        public void SelectFindFirstPrinter(String printerName)
        {
            // The option text is whatever follows the first printerName.Length characters of
            // Excel's ActivePrinter. For example, with ActivePrinter "P1 on Ne01:" and printerName
            // "P1", strOption is " on Ne01:".
            int nNameLength = printerName.Length;
            int nOptionCount = m_App.ActivePrinter.Length - printerName.Length;
            string strOption = m_App.ActivePrinter.Substring(nNameLength, nOptionCount);
            string strPort;
            string strOtherPort;
            // Only the first installed printer whose name differs from printerName is tried. Its
            // port replaces printerName's port in the option text, so " on Ne01:" becomes, say, "
            // on Ne02:", and ActivePrinter is set to that printer's name plus this text. If either
            // port name is empty, ActivePrinter is left unchanged.
            foreach (string strName in PrinterSettings.InstalledPrinters)
            {
                if (strName != printerName)
                {
                    strPort = GetPortNameUsedInOffice(printerName);
                    strOtherPort = GetPortNameUsedInOffice(strName);
                    if ((strPort.Length == 0) || (strOtherPort.Length == 0))
                    {
                        break;
                    }
                    m_App.ActivePrinter = strName + strOption.Replace(strPort, strOtherPort);
                    break;
                }
            }
        }
        public override void ResetActivePrinter()
        {
            // If the saved printer and the requested printer pass the same check used in
            // SetActivePrinter, that switch is repeated here before the saved printer is restored
            // below.
            if (CheckActivePrinterWithPort(m_BeforePrinterName, m_ActivePrinter))
            {
                SelectFindFirstPrinter(m_ActivePrinter);
            }
            m_ActivePrinter = "";
            // Only a non-empty saved name is restored. Clearing it afterwards means that a second
            // call restores nothing.
            if (m_BeforePrinterName.Length != 0)
            {
                m_App.ActivePrinter = m_BeforePrinterName;
                m_BeforePrinterName = "";
            }
        }
        public override void Print()
        {
            Excel.Range range = m_App.ActiveCell;
            object oMissing = Type.Missing;
            uint nCopies = (uint)m_Copies;
            // True for Office 2007 or later; it is passed in PrintOut's Collate position.
            object oPrintVersion = m_OfficeVersion >= OfficeApp.OfficeVersion.Office2007;
            // Every sheet that prints is fitted, as TotalPrintPages counts one page a sheet. A chart
            // sheet is not a Worksheet and already prints on one page.
            Excel.Sheets printSheets = (m_PrintRangeType == ExcelPrintRangeType.AllBook) ? m_App.ActiveWorkbook.Sheets : m_App.ActiveWindow.SelectedSheets;
            foreach (object sheet in printSheets)
            {
                Excel.Worksheet wsSheet = sheet as Excel.Worksheet;
                if (wsSheet == null)
                {
                    continue;
                }
                // Zoom has to be turned off for FitToPagesWide and FitToPagesTall to take effect;
                // together they shrink the sheet to exactly one page.
                wsSheet.PageSetup.Zoom = false;
                wsSheet.PageSetup.FitToPagesWide = 1;
                wsSheet.PageSetup.FitToPagesTall = 1;
            }

            if (m_PrintRangeType == ExcelPrintRangeType.AllBook)
            {
                // From and To are left missing, so all pages print. Preview and print-to-file are
                // off, and m_ActivePrinter names the target printer.
                m_App.ActiveWorkbook.PrintOut(
                    oMissing,
                    oMissing,
                    nCopies,
                    false,
                    m_ActivePrinter,
                    false,
                    oPrintVersion);
            }
            else if ((m_PrintRangeType == ExcelPrintRangeType.SelectedSeet) && (0 < m_App.ActiveWindow.SelectedSheets.Count))
            {
                // Reached only when the window has at least one selected sheet; otherwise Print
                // does nothing beyond the page-setup loop above.
                m_App.ActiveWindow.SelectedSheets.PrintOut(
                    oMissing,
                    oMissing,
                    nCopies,
                    false,
                    m_ActivePrinter,
                    false,
                    oPrintVersion);
            }
        }
        public override int MinWidth
        {
            get
            {
                return 0;
            }
        }
        public override int MinLength
        {
            get
            {
                return 0;
            }
        }
        public override int MaxLength
        {
            get
            {
                return 0;
            }
        }
        public override bool IsPrintableSize()
        {
            bool retResult = true;
            // In portrait, the width is checked against EXCEL_MIN_WIDTH and the height against
            // EXCEL_MIN_LENGTH; landscape swaps the two limits. With PaperWidth 1300 and
            // PaperHeight 900, landscape passes (1300 ≥ 1270 and 900 ≥ 890), but portrait fails
            // because 900 < 1270.
            if (Vertical)
            {
                if (PaperWidth < EXCEL_MIN_WIDTH)
                {
                    retResult = false;
                }
                else if (PaperHeight < EXCEL_MIN_LENGTH)
                {
                    retResult = false;
                }
            }
            else
            {
                if (PaperWidth < EXCEL_MIN_LENGTH)
                {
                    retResult = false;
                }
                else if (PaperHeight < EXCEL_MIN_WIDTH)
                {
                    retResult = false;
                }
            }
            return retResult;
        }

        public override int PaperNumber
        {
            get
            {
                return 0;
            }
        }
        public override void CreateNewPaper(int Width, int Length, bool Vertical)
        {
        }

        public override int PaperWidth
        {
            get
            {
                int nWidth, nHeight;
                // GetPaperSize returns the height first, then the width.
                GetPaperSize(out nHeight, out nWidth);
                // Portrait returns the second output and landscape returns the first. For outputs
                // (1400, 1000), PaperWidth is 1000 in portrait and 1400 in landscape.
                if (Vertical)
                {
                    return nWidth;
                }
                return nHeight;
            }
        }

        public override int PaperHeight
        {
            get
            {
                int nWidth, nHeight;
                GetPaperSize(out nHeight, out nWidth);
                // The mirror of PaperWidth: it returns the first output in portrait and the second
                // in landscape.
                if (Vertical)
                {
                    return nHeight;
                }
                return nWidth;
            }
        }

        private void GetPaperSize(out int nHeight, out int nWidth)
        {
            nWidth = 0;
            nHeight = 0;
            // Reads the active sheet's PaperSize enum as an integer and asks the driver spec for
            // its size; the outputs come back in height-then-width order.
            Excel.Worksheet wsSheet = m_App.ActiveWorkbook.ActiveSheet as Excel.Worksheet;
            int nPaperSize = (int)wsSheet.PageSetup.PaperSize;
            PlugInDataManager.SingletonPlugInDataManager.DrvSpec.ToPageSizeName(nPaperSize, out nHeight, out nWidth);
            // A nonzero paper size that the current spec cannot measure is looked up in each
            // supported printer in turn, with Excel's current printer moved to the front so it is
            // tried first. The loop stops at the first printer that gives a nonzero width and
            // height. If none does, the outputs are those of the last attempt.
            if (nPaperSize != 0 && nWidth == 0 && nHeight == 0)
            {
                // Get Support Paper Size
                string strBaseActivePrinter = PlugInDataManager.SingletonPlugInDataManager.ActivePrinter;
                string strActivePrinter = GetActivePrinter();
                System.Collections.Specialized.StringCollection supportedPrinters = PlugInDataManager.SingletonPlugInDataManager.PlugInSupportPrinters;
                if (supportedPrinters.Contains(strActivePrinter))
                {
                    supportedPrinters.Remove(strActivePrinter);
                    supportedPrinters.Insert(0, strActivePrinter);
                    PlugInDataManager.SingletonPlugInDataManager.ActivePrinter = strActivePrinter;
                }
                foreach (string strPrinterName in supportedPrinters)
                {
                    PlugInDataManager.SingletonPlugInDataManager.ActivePrinter = strPrinterName;
                    PlugInDataManager.SingletonPlugInDataManager.DrvSpec.ToPageSizeName(nPaperSize, out nHeight, out nWidth);
                    if (nWidth != 0 && nHeight != 0)
                    {
                        break;
                    }
                }
                // The loop changes the singleton's ActivePrinter for each attempt; here it is
                // restored to the value it had on entry.
                PlugInDataManager.SingletonPlugInDataManager.ActivePrinter = strBaseActivePrinter;
            }
        }
        public override bool Vertical
        {
            get
            {
                Excel.Worksheet wsSheet = m_App.ActiveWorkbook.ActiveSheet as Excel.Worksheet;
                // True only for portrait. Every other orientation counts as landscape for
                // PaperWidth, PaperHeight and IsPrintableSize.
                return wsSheet.PageSetup.Orientation == Excel.XlPageOrientation.xlPortrait;
            }
        }

        public override Object PrintRangeType
        {
            get
            {
                return m_PrintRangeType;
            }
            set
            {
                // The value must be a boxed ExcelPrintRangeType. A value of an unrelated type,
                // such as a string, throws InvalidCastException.
                m_PrintRangeType = (ExcelPrintRangeType)value;
            }
        }
        #endregion
        #region private method
        public override int TotalPrintPages()
        {
            // The page count is the number of sheets, because Print fits each sheet onto one page.
            int nPages = 1;
            // AllBook counts every sheet, chart sheets included, and Print sends all of them to
            // the printer.
            if (m_PrintRangeType == ExcelPrintRangeType.SelectedSeet)
            {
                nPages = m_App.ActiveWindow.SelectedSheets.Count;
            }
            else
            {
                nPages = m_App.ActiveWorkbook.Sheets.Count;
            }
            return nPages;
        }
        #endregion
    }
}
