/*
 * Adapts a Word application object to the OfficeApp printing interface: selecting and restoring
 * the printer, printing the active document, creating a document of a given size, and reporting
 * paper size and page counts. Sizes going in and out are in tenths of a millimetre and are
 * converted with Word's point conversions. Printer changes go through a late-bound WordBasic
 * FilePrintSetup call that leaves the system default printer as it is. ResetActivePrinter restores
 * a printer that SetActivePrinter saved. Print and the paper-size and page-count members read
 * m_App.ActiveDocument, so they need an open document, which CheckBeforePrinting tests for.
 */
using System;

namespace SolneTro
{
    class WordManager : OfficeApp
    {
#region Definition
        /// <summary>
        /// These limits are in tenths of a millimetre, because IsPrintableSize compares them with
        /// PaperWidth and PaperHeight: 890 is 89.0 mm. 890 is the minimum for width in portrait and
        /// height in landscape, 1270 the minimum for the other side, and 5587 the maximum for
        /// either.
        /// </summary>
        const int WORD_MIN_WIDTH = 890;
        const int WORD_MIN_LENGTH = 1270;
        const int WORD_MAX_LENGTH = 5587;
#endregion
#region Member
        /// <summary>
        /// The Word application all calls go through, supplied by the caller.
        /// </summary>
        Office2000.Word.Application m_App;
        /// <summary>
        /// Range used by Print and TotalPrintPages; the constructor starts it at the current page.
        /// </summary>
        Office2000.Word.WdPrintOutRange m_PrintRangeType;
#endregion

#region Class Method
        public WordManager( Office2000.Word.Application appObj )
        {
            m_App = appObj;
            m_AppType = AppType.Word;
            m_OfficeVersion = GetOfficeVersion(m_App.Version);
            m_PrintRangeType = Office2000.Word.WdPrintOutRange.wdPrintCurrentPage;
        }
#endregion

#region Public Method
#region private
        public override Office2000.Core.CommandBars GetCommandBars
        {
            get
            {
                Office2000.Core.CommandBars objCommandBars;
                // Uses the active document's command bars when any document is open, because
                // ActiveDocument is unavailable with none open, and otherwise the application's.
                if (m_App.Documents.Count > 0)
                {
                    objCommandBars = m_App.ActiveDocument.CommandBars;
                }
                else
                {
                    objCommandBars = m_App.CommandBars;
                }
                return objCommandBars;
            }
        }
#endregion
#region public
        public override void Initialize()
        {
            // Each call adds another handler, so Initialize and UnInitialize need to be called in
            // pairs to avoid duplicate OnDocumentChange calls.
            m_App.DocumentChange += OnDocumentChange;
        }

        public override void UnInitialize()
        {
            m_App.DocumentChange -= OnDocumentChange;
        }

        public override IntPtr GetActiveWindowHandle
        {
            get
            {
                // Returns the main window of the process this code runs in, not a particular
                // document window.
                System.Diagnostics.Process curProcess = System.Diagnostics.Process.GetCurrentProcess();
                return curProcess.MainWindowHandle;
            }
        }
        /// <summary>
        /// Only an open document is checked; bErrMesDisplayed is left unchanged.
        /// </summary>
        public override bool CheckBeforePrinting( ref bool bErrMesDisplayed )
        {
            //Check OnDocument
            if( m_App.Documents.Count == 0 )
                return false;

            return true;
        }

        public override string GetActivePrinter()
        {
            try
            {
                string printerPathName = m_App.ActivePrinter;
                if ( printerPathName.Length > 0 )
                {
                    // Word reports the printer as a name followed by " on " and a port, so a value
                    // such as "Office Printer on Ne01:" becomes "Office Printer". The last
                    // occurrence is used in case the name itself contains " on ". No separator or
                    // an exception gives "".
                    int index = printerPathName.LastIndexOf( " on " );
                    if( index != -1 )
                        return printerPathName.Substring( 0, index );
                }
            }
            catch
            {
            }
            return "";
        }

        public override void SetActivePrinter( string printerName )
        {
            // WordBasic is called late-bound with named arguments; DoNotSetAsSysDefault = 1
            // changes Word's printer without changing the system default.
            object objWordBasic = m_App.WordBasic;
            if ( CheckActivePrinterWithPort( m_App.ActivePrinter, printerName ) )
            {
                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    if ( printer != printerName )
                    {
                        // When CheckActivePrinterWithPort is true, the first other installed
                        // printer is selected first, so the final call below switches from a
                        // different printer rather than reselecting the current one.
                        objWordBasic.GetType().InvokeMember( "FilePrintSetup", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod, null, objWordBasic, new object[] { printer, 1 }, null, null, new string[] { "Printer", "DoNotSetAsSysDefault" } );
                        break;
                    }
                }
            }
            else
            {
                // Saves the current printer only on this branch; ResetActivePrinter restores it
                // later.
                m_BeforePrinterName = m_App.ActivePrinter;
            }
            objWordBasic.GetType().InvokeMember( "FilePrintSetup", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod, null, objWordBasic, new object[] { printerName, 1 }, null, null, new string[] { "Printer", "DoNotSetAsSysDefault" } );
        }

        public override void ResetActivePrinter()
        {
            // Clearing the saved name makes a second call do nothing.
            if( m_BeforePrinterName.Length > 0 )
            {
                m_App.ActivePrinter = m_BeforePrinterName;
                m_BeforePrinterName = "";
            }
        }

        public override void Print()
        {
            object missing = System.Reflection.Missing.Value;
            object oFalse = false;
            object wdRange = m_PrintRangeType;
            // An empty page string becomes Missing, so Word applies the range type alone.
            // Background, Append and PrintToFile are false and Collate is true.
            object pages = (m_RangeOfPages.Length > 0)? (object)m_RangeOfPages : missing;
            object wdSelected = missing;
            object wdAll = missing;
            object copies = m_Copies;
            object oTrue = true;
            // The arguments follow PrintOut's positional order; copies and pages go in their
            // slots and the other values are fixed. A failure during printing reaches the
            // caller, which reports it.
            m_App.ActiveDocument.PrintOut( ref oFalse, ref oFalse, ref wdRange, ref missing, ref missing, ref missing, ref wdSelected, ref copies, ref pages, ref wdAll, ref oFalse, ref oTrue, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing );
        }

        public override int MinWidth
        {
            get
            {
                return WORD_MIN_WIDTH;
            }
        }
        public override int MinLength
        {
            get
            {
                return WORD_MIN_LENGTH;
            }
        }
        public override int MaxLength
        {
            get
            {
                return WORD_MAX_LENGTH;
            }
        }

        public override bool IsPrintableSize()
        {
            // Example: portrait A4 at 2100 by 2970 passes, since 2100 lies in 890 to 5587 and 2970
            // in 1270 to 5587. Landscape swaps which side needs 1270.
            bool bRslt = true;

            if (Vertical)
            {
                if ((PaperWidth < WORD_MIN_WIDTH) || (PaperWidth > WORD_MAX_LENGTH))
                {
                    bRslt = false;
                }
                else if ((PaperHeight < WORD_MIN_LENGTH) || (PaperHeight > WORD_MAX_LENGTH))
                {
                    bRslt = false;
                }
            }
            else
            {
                if ((PaperWidth < WORD_MIN_LENGTH) || (PaperWidth > WORD_MAX_LENGTH))
                {
                    bRslt = false;
                }
                else if ((PaperHeight < WORD_MIN_WIDTH) || (PaperHeight > WORD_MAX_LENGTH))
                {
                    bRslt = false;
                }
            }
            return bRslt;
        }

        public override int PaperNumber
        {
            get
            {
                // The page count comes from the built-in Pages document property of the active
                // document.
                return (int)((Office2000.Core.DocumentProperties)m_App.ActiveDocument.BuiltInDocumentProperties)[Office2000.Word.WdBuiltInProperty.wdPropertyPages].Value;
            }
        }

        public override void CreateNewPaper( int Width, int Length, bool Vertical )
        {
            object missing = System.Reflection.Missing.Value;
            // Documents.Add makes the new document active, so the ActiveDocument calls below set
            // up that document.
            m_App.Documents.Add( ref missing, ref missing, ref missing, ref missing );
            //Papar Margin
            m_App.ActiveDocument.PageSetup.LeftMargin = m_App.MillimetersToPoints( 3 );
            m_App.ActiveDocument.PageSetup.RightMargin = m_App.MillimetersToPoints( 3 );
            m_App.ActiveDocument.PageSetup.TopMargin = m_App.MillimetersToPoints( 3 );
            m_App.ActiveDocument.PageSetup.BottomMargin = m_App.MillimetersToPoints( 3 );
            //Paper Oriwntation
            if( Vertical )
            {
                // Orientation is set before the size because changing it swaps PageWidth and
                // PageHeight. Setting the size last keeps Width and Length as given.
                m_App.ActiveDocument.PageSetup.Orientation = Office2000.Word.WdOrientation.wdOrientPortrait;
            }
            else
            {
                m_App.ActiveDocument.PageSetup.Orientation = Office2000.Word.WdOrientation.wdOrientLandscape;
            }
            //Paper Size
            m_App.ActiveDocument.PageSetup.PageHeight = m_App.MillimetersToPoints( (float)(Length / 10.0) );
            // Width and Length are in tenths of a millimetre: 2100 becomes 210.0 mm before
            // conversion to points.
            m_App.ActiveDocument.PageSetup.PageWidth = m_App.MillimetersToPoints( (float)(Width / 10.0) );
        }

        public override int PaperWidth
        {
            get
            {
                // Scaling the points by 10 before converting gives tenths of a millimetre. 595.28
                // points (210 mm) gives about 2100, and the int cast truncates any fraction.
                return (int)m_App.PointsToMillimeters( m_App.ActiveDocument.PageSetup.PageWidth * 10 );
            }
        }
        public override int PaperHeight
        {
            get
            {
                return (int)m_App.PointsToMillimeters( m_App.ActiveDocument.PageSetup.PageHeight * 10 );
            }
        }

        public override bool Vertical
        {
            get
            {
                // Only portrait counts as vertical; any other orientation returns false.
                if (m_App.ActiveDocument.PageSetup.Orientation == Office2000.Word.WdOrientation.wdOrientPortrait)
                {
                    return true;
                }
                return false;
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
                // The value must be a boxed WdPrintOutRange or its underlying integer; any other
                // type makes the unboxing cast throw.
                m_PrintRangeType = (Office2000.Word.WdPrintOutRange)value;
            }
        }

        public override int TotalPrintPages()
        {
            int iRslt = 0;
            // All-document uses the page count; a page range is counted from m_RangeOfPages; any
            // other range type counts as one page.
            if (m_PrintRangeType == Office2000.Word.WdPrintOutRange.wdPrintAllDocument)
            {
                iRslt = this.PaperNumber;
            }
            else if (m_PrintRangeType == Office2000.Word.WdPrintOutRange.wdPrintRangeOfPages)
            {
                int iPrintCnt = 0;
                char[] charSeparators = new char[] { ',' };
                char[] charRange = new char[] { '-' };
                // Example: "1,3-5" splits into "1" and "3-5", which count 1 and then 5 - 3 + 1 =
                // 3, for 4 in total.
                string[] Parts = m_RangeOfPages.Split(charSeparators);
                string[] Range = null;

                foreach( string Text in Parts )
                {
                    // A part with more than one '-', such as "1-2-3", returns iRslt, which is
                    // still 0 at that point.
                    Range = Text.Split( charRange );
                    if( Range.Length == 1 )
                        iPrintCnt++;
                    else if( Range.Length == 2 )
                    {
                        // Math.Abs makes a reversed range such as "5-3" count the same as "3-5".
                        // int.Parse throws FormatException on a non-numeric bound, and that
                        // exception leaves this method.
                        iPrintCnt += Math.Abs( int.Parse( Range[1] ) - int.Parse( Range[0] ) );
                        iPrintCnt++;
                    }
                    else
                    {
                        //Bad Format
                        return iRslt;
                    }
                }
                // Reached only when every part parsed, so the total covers the whole range string.
                iRslt = iPrintCnt;
            }
            else
            {
                //Current Page
                iRslt = 1;
            }
            
            return iRslt;
        }
        #endregion
#endregion
    }
}
