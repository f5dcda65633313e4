/*
 * Static helpers shared across the plug-in. They choose a UI language from the thread's UI culture
 * and apply it to the resource culture, test whether any supported printer was found, swap decimal
 * separators to match the current culture, build the help file path, and report errors through a
 * message box and the Windows event log. InitPlugInLanguage stores the chosen locale in a static
 * field that GetHelpFilePath reads later, so help paths use the en folder until it has run. Errors
 * in language setup, separator handling and event logging are caught and dropped.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using SolneTro.Properties;

namespace SolneTro
{
    class PlugInCommon
    {
        /// <summary>
        /// Locale folder name set by InitPlugInLanguage; it stays null until that method runs.
        /// </summary>
        private static string m_strUserLocale = null;

        /// <summary>
        /// Initialize.
        /// </summary>
        public static void InitPlugInLanguage()
        {
            // The locale field is assigned before the culture. If CultureInfo rejects the name,
            // the exception is dropped: Resources.Culture keeps its previous value while the field
            // already holds the new name.
            try
            {
                // 20140217 CP658 - Display Japanese
                m_strUserLocale = GetPlugInLanguage();

                // language setting
                // 20140217 CP658 - Display Japanese
                Resources.Culture = new CultureInfo(m_strUserLocale);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Get os language.
        /// </summary>
        public static string GetPlugInLanguage()
        {
            // Fallback for any language not listed below and for any exception while reading the
            // culture. For example, a Swedish UI culture ("sv") yields "en".
            string strLocale = "en";

            try
            {
                // 20140217 CP658 - Display Japanese
                string TwoLetterISOLanguageName = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                switch (TwoLetterISOLanguageName)
                {
                    case "ja":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "en":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "nl":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "fr":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "de":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "it":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    case "pt":
                        strLocale = TwoLetterISOLanguageName;
                        break;


                    // 20140905 CP968 - Russian language support
                    case "ru":
                        strLocale = TwoLetterISOLanguageName;        // Russian
                        break;


                    case "es":
                        strLocale = TwoLetterISOLanguageName;        // Spanish
                        break;

                    // 20170228 CP5952 - ko support
                    case "ko":
                        strLocale = TwoLetterISOLanguageName;        // Korean
                        break;

                    // Chinese is split by LCID rather than by the two-letter name. The neutral
                    // 0x0004, 0x0804 and 0x1004 give zh-CHS, and any other Chinese LCID, such as
                    // 0x0404, gives zh-CHT.
                    case "zh":
                        // 20170323 CP5960 - Support Chinese lang
                        int NumberLanguageID = Thread.CurrentThread.CurrentUICulture.LCID;
                        switch (NumberLanguageID)
                        {
                            case 0x0004:
                                strLocale = "zh-CHS";
                                break;
                            case 0x0804:
                                strLocale = "zh-CHS";        // zh-CN
                                break;
                            case 0x1004:
                                strLocale = "zh-CHS";        // zh-SG
                                break;
                            default:
                                strLocale = "zh-CHT";
                                break;
                        }
                        break;


                    default:
                        break;
                }
            }
            catch
            {
                strLocale = "en";
            }
            return strLocale;
        }

        /// <summary>
        /// Check printing environment.
        /// </summary>
        /// <returns>true if ok</returns>
        public static bool CheckEnvironment(StringCollection supportPrinters)
        {
            // Only an empty collection gives false; a null collection throws instead.
            if (supportPrinters.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites a number typed with the other separator. Under a "," culture "1.5" becomes
        /// "1,5", and under a "." culture "1,5" becomes "1.5". Every occurrence is replaced, so
        /// "1.234.5" under "," becomes "1,234,5". A null input throws inside the try and is
        /// returned as null.
        /// </summary>
        public static string CheckDecimalSeparator(string chkString)
        {
            string strRet = chkString;
            try
            {
                // check decimal separator
                string DecimalSeparator
                        = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // A string that already has the culture's separator is left alone, so "1,234.5"
                // stays unchanged under ".". Cultures that use any other separator skip both
                // branches.
                if (!chkString.Contains(DecimalSeparator))
                {
                    if ((DecimalSeparator == ".") && (strRet.Contains(",")))
                    {
                        strRet = strRet.Replace(",", DecimalSeparator);
                    }
                    else if ((DecimalSeparator == ",") && (strRet.Contains(".")))
                    {
                        strRet = strRet.Replace(".", DecimalSeparator);
                    }
                }
            }
            catch
            {
            }
            return strRet;
        }
        /// <summary>
        /// return Help file path.
        /// </summary>
        /// <returns>file path of windows style</returns>
        public static string GetHelpFilePath()
        {

            // 64Bit OS
            String strFolder;
            // IntPtr.Size of 8 means a 64-bit process, and PROCESSOR_ARCHITEW6432 is set for a
            // 32-bit process under WOW64. In either case the 32-bit Program Files folder is used.
            if (8 == System.IntPtr.Size || null != System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))
            {
                strFolder = System.Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            else
            {
                strFolder = System.Environment.GetEnvironmentVariable("ProgramFiles");
            }

            // The result has the form <folder>\<company>\<plug-in>\<locale>\<help file>, for
            // example ...\ja\<help file> after a Japanese UI was detected.
            String strFilePath = strFolder
                + "\\" + Resources.IDS_COMPANY_NAME 
                + "\\" + Resources.IDS_PLUGIN_NAME 
                + "\\";

            // 20140228 CP649 - Display localized language
            if (m_strUserLocale != null)
            {
                strFilePath += m_strUserLocale;
            }
            else
            {
                strFilePath += "en";
            }

            strFilePath += "\\" +Resources.IDS_FILENAME_HELPFILE;

            return strFilePath;
        }
        /// <summary>
        /// Display unknown error and output eventlog.
        /// </summary>
        public static void DispUnknownError(int nEventID)
        {

            // The message box is modal, so the event log entry is written only after the user
            // closes it.
            MessageBox.Show(Resources.IDS_ERRMES_UNKNOWN,
                Resources.IDS_PLUGIN_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            OutputEventLog(Resources.IDS_ERRMES_UNKNOWN, nEventID, null);
        }

        public static void OutputEventLog(string strErrorMes, int nEventID, byte[] rawData)
        {
            try
            {
                string eventSource = Resources.IDS_PLUGIN_NAME;
                // Any failure in source lookup, source creation or writing is caught and dropped,
                // so logging does not throw to the caller.
                if (!System.Diagnostics.EventLog.SourceExists(eventSource))
                {
                    // An empty log name registers the source under the Application log.
                    System.Diagnostics.EventLog.CreateEventSource(eventSource, "");
                }
                System.Diagnostics.EventLogEntryType eventType
                    = System.Diagnostics.EventLogEntryType.Error;
                // Event ID 0 is logged as Information; every other ID, negative ones included, is
                // logged as Error.
                if (nEventID == 0)
                {
                    eventType = System.Diagnostics.EventLogEntryType.Information;
                }

                System.Diagnostics.EventLog.WriteEntry(eventSource, strErrorMes,
                    eventType, nEventID, 0, rawData);
            }
            catch
            {
            }
        }

    }
}
