/*
 * Keeps the plug-in's printer state in one process-wide instance. It loads the printer library
 * with its spec, setting and status interfaces, and lists installed printers whose device ID
 * appears in an embedded XML list. It tracks the active printer with the roll widths, media and
 * inkset the printer reports, then writes those into driver settings to run a print job.
 * Initialize must come before CreateSupportPrinterList, whose results CheckPicVersion reads, and
 * ActivePrinter is assigned before UpdatePrinterSetting, BeginPrint and EndPrint. Most members use
 * the library interfaces without null checks, so they depend on Initialize having returned true.
 * Dispose releases the library and clears the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using SolneTro.Properties;

namespace SolneTro
{
    class PlugInDataManager : IDisposable
    {

        /// <summary>
        /// Created once at type load. With the private constructor, this is the only instance.
        /// Dispose sets it to null, after which SingletonPlugInDataManager returns null.
        /// </summary>
        private static PlugInDataManager m_PlugInDataManager = new PlugInDataManager();

        /// <summary>
        /// Null until CreateSupportPrinterList first runs. That call fills it once, and later calls
        /// leave it as it is.
        /// </summary>
        private StringCollection m_PlugInSupportPrinters = null;
        /// <summary>
        /// Newline-separated names of printers whose device ID was supported but whose library Init
        /// failed; CheckPicVersion reports them.
        /// </summary>
        private string m_strOldPrinters = null;
        private PICLibIF m_PicLib = null;
        private DrvSpecIF m_DrvSpec = null;
        private DrvSettingIF m_DrvSetting = null;
        private PrnStatusIF m_PrnStatus = null;

        private string m_ActivePrinter = null;

        /// <summary>
        /// The roll the printer reports as active. SECOND_ROLL selects the second slot of each
        /// per-roll pair below; every other value, including the initial 0, selects the first slot.
        /// </summary>
        private int m_ActiveRoll = 0;
        const int PAPER_A4_ID = 9;
        const int ROLL_24INCH_ID = 1;
        public const int SECOND_ROLL = 2;
        /// <summary>
        /// Added to a driver roll width before it is compared with the width the printer reports.
        /// </summary>
        public const int ROLL_EDGE = 60;

        public enum BeginPrintErrorType { NoError = 0, InputParamError, OutputParamError, UnknownError }

        /// <summary>
        /// Flags from the roll source chosen in ActivePrinter. BeginPrint tests bit value 2 here to
        /// choose the roll-fit mode.
        /// </summary>
        private int m_ReduceEnlargeType = 0;
        /// <summary>
        /// Detected roll width IDs, one per roll; 0 means no match. ActivePrinter resets both to 0.
        /// </summary>
        private int m_RollWidthId1 = 0;
        private int m_RollWidthId2 = 0;
        /// <summary>
        /// Set for listed device IDs. It makes UpdatePrinterRollWidthId clear both roll IDs before
        /// detecting, so a roll with no match ends at 0 instead of keeping an older ID.
        /// </summary>
        private bool m_bForcePrinterRollWidth = false;
        /// <summary>
        /// While true, assigning the same printer name to ActivePrinter still reinitializes it.
        /// </summary>
        private bool m_bEpicBorderless = false;

        /// <summary>
        /// Media IDs, one per roll, read from printer status only in the ready or standby state.
        /// </summary>
        private int m_MediaTypeId1 = 0;
        private int m_MediaTypeId2 = 0;

        private int m_InkTypeId = 0;
        /// <summary>
        /// Cut modes for AutoCut. CUT_NO_EDGE also makes BeginPrint turn no-margin printing on.
        /// </summary>
        public const int NO_CUT = 1;
        public const int CUT_EDGE = 6;
        public const int CUT_NO_EDGE = 2;
        private int m_AutoCut = 0;

        public const int COLOR = 1;
        public const int MONO = 2;
        private int m_Color = COLOR;
        private bool m_AutoRotate = true;

        private int m_QualityId = 0;

        /// <summary>
        /// ID of the temporary paper size registered by BeginPrint; -1 means none. EndPrint removes
        /// the size only when the ID is not -1.
        /// </summary>
        private int m_UserSizeID = -1;
        private bool m_Preview = false;

        public static PlugInDataManager SingletonPlugInDataManager
        {
            get
            {
                return m_PlugInDataManager;
            }
        }

        private PlugInDataManager()
        {

        }
        public StringCollection PlugInSupportPrinters
        {
            get
            {
                return m_PlugInSupportPrinters;
            }
        }

        public bool Initialize()
        {
            return InitPicLib();
        }
        /// <summary>
        /// Builds the supported list by matching each installed printer's device ID against the
        /// embedded XML list. A matched printer that the library can initialize is added; one it
        /// cannot initialize is appended to m_strOldPrinters instead. m_strOldPrinters is cleared
        /// on every call, but the list is built only while it is still null, so after a second call
        /// CheckPicVersion has nothing to report.
        /// </summary>
        public void CreateSupportPrinterList()
        {
            m_strOldPrinters = "";
            if (m_PlugInSupportPrinters == null)
            {
                try
                {
                    // Assigned first, so if reading the resource or querying printers
                    // throws, the list stays partly filled or empty but not null.
                    m_PlugInSupportPrinters = new StringCollection();

                    StringCollection SupportList;
                    // Reads the device_id entries from the SupportPrinter.xml resource embedded in
                    // this assembly.
                    Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    using (Stream xmlStream = assembly.GetManifestResourceStream(
                        "SolneTro.SupportPrinter.xml"))
                    {
                        XmlManager xmlManager = new XmlManager();
                        xmlManager.LoadXml(xmlStream);
                        SupportList = xmlManager.ReadPrinterXml(
                            "device_id");
                    }

                    // Adds four more device IDs when the HH10C environment flag is set.
                    if (EnvironmentManager.HH10C)
                    {
                        SupportList.Add("EPSON PX-H8000");
                        SupportList.Add("EPSON PX-H10000");
                        SupportList.Add("Epson Stylus Pro 7900");
                        SupportList.Add("Epson Stylus Pro 9900");
                    }

                    foreach (String strPrinterName in PrinterSettings.InstalledPrinters)
                    {
                        // One queue name is excluded before its device ID is queried.
                        if (!strPrinterName.Equals("EPSON LFP PRINT PLUGIN",
                            StringComparison.OrdinalIgnoreCase))
                        {
                            String strDeviceID = m_PicLib.GetDeviceID(strPrinterName);
                            foreach (String strSupportPrinter in SupportList)
                            {
                                // The match ignores case. The break after the first match means
                                // each printer is added or reported at most once.
                                if (strDeviceID.Equals(strSupportPrinter,
                                    StringComparison.OrdinalIgnoreCase))
                                {
                                    if (m_PicLib.Init(strPrinterName))
                                    {
                                        m_PlugInSupportPrinters.Add(strPrinterName);
                                    }
                                    else
                                    {
                                        // CRLF goes only between names, so two failures give
                                        // "A\r\nB" with no leading break.
                                        if (m_strOldPrinters != null &&
                                            m_strOldPrinters.Length != 0)
                                        {
                                            m_strOldPrinters += "\r\n";
                                        }
                                        m_strOldPrinters += strPrinterName;
                                    }
                                    break;
                                }
                            }

                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true when no matched printer failed to initialize. Otherwise it shows the failed
        /// names under the PIC error text and returns false. The icon is Error when no supported
        /// printer remains and Warning when some do. If CreateSupportPrinterList never ran, the
        /// failed-name field is null and the list is not read.
        /// </summary>
        public bool CheckPicVersion()
        {
            bool bRet = true;
            if (m_strOldPrinters != null && m_strOldPrinters.Length != 0)
            {
                string strErrorMes = Resources.IDS_ERRMES_PICERROR +
                    "\r\n" + m_strOldPrinters;
                MessageBoxIcon IconType = MessageBoxIcon.Warning;

                if (m_PlugInSupportPrinters.Count == 0)
                {
                    IconType = MessageBoxIcon.Error;
                }
                System.Windows.Forms.MessageBox.Show(strErrorMes,
                    Resources.IDS_PLUGIN_NAME,
                    MessageBoxButtons.OK, IconType);
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Releases the library and clears the static instance, so later SingletonPlugInDataManager
        /// reads return null.
        /// </summary>
        public void Dispose()
        {
            UnInitPicLib();
            m_PlugInDataManager = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get the return value of default page size.
        /// </summary>
        public static int DefaultPaperSizeId
        {
            // 20140612 CP969 - Use A4 paper as default value.
            get { return PAPER_A4_ID; }
        }

        /// <summary>
        /// Get the return value of default roll paper width.
        /// </summary>
        public static int DefaultRollPaperWidthId
        {
            get { return ROLL_24INCH_ID; }
        }

        public DrvSpecIF DrvSpec
        {
            get { return m_DrvSpec; }
        }

        public DrvSettingIF DrvSetting
        {
            get { return m_DrvSetting; }
        }

        public PrnStatusIF PrnStatus
        {
            get { return m_PrnStatus; }
        }
        /// <summary>
        /// Creates the library from &lt;Program Files&gt;\&lt;company&gt;\&lt;plug-in&gt;\, using
        /// the same 64-bit test as GetHelpFilePath, and caches its three interfaces. Returns true
        /// only when all three are non-null; any exception gives false.
        /// </summary>
        private bool InitPicLib()
        {
            bool bRet = false;
            try
            {
                // 64Bit OS
                String strFolder;
                if (8 == System.IntPtr.Size || null != System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))
                {
                    strFolder = System.Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                }
                else
                {
                    strFolder = System.Environment.GetEnvironmentVariable("ProgramFiles");
                }

                String strLfpDrvInstallPath = strFolder
                    + "\\" + Resources.IDS_COMPANY_NAME 
                    + "\\" + Resources.IDS_PLUGIN_NAME 
                    + "\\";
                m_PicLib = new PICLibIF(strLfpDrvInstallPath);
                m_DrvSpec = m_PicLib.DrvSpec;
                m_DrvSetting = m_PicLib.DrvSetting;
                m_PrnStatus = m_PicLib.PrnStatus;
                if (m_DrvSpec != null &&
                    m_DrvSetting != null &&
                    m_PrnStatus != null)
                {
                    bRet = true;
                }
            }
            catch
            {
            }
            return bRet;
        }
        /// <summary>
        /// Disposes the library if InitPicLib created it; m_PicLib is not set to null.
        /// </summary>
        private void UnInitPicLib()
        {
            if (m_PicLib != null)
            {
                m_PicLib.Dispose();
            }
        }

        /// <summary>
        /// Get or set the value of the currently active printer.
        /// </summary>
        public string ActivePrinter
        {
            get { return m_ActivePrinter; }
            // Reinitializes the library for the new printer and classifies it by device ID. A
            // printer in the first list only forces printer-reported roll widths; one in the
            // second list also turns on the borderless mode. Both flags are cleared before the
            // test, so a failed Init leaves them false. The roll source and per-roll state are
            // reset even when Init fails.
            set
            {
                if ((m_ActivePrinter != value) || m_bEpicBorderless)
                {
                    m_ActivePrinter = value;
                    bool bInit = m_PicLib.Init(m_ActivePrinter);
                    m_bForcePrinterRollWidth = false;
                    m_bEpicBorderless = false;
                    if (bInit)
                    {
                        string strDeviceId = m_PicLib.GetDeviceID(m_ActivePrinter);
                        if ((strDeviceId.Equals("Epson SC-T5100 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T2100 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3100 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3100D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3100X Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3100M Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5100M Series", StringComparison.OrdinalIgnoreCase)))
                        {
                            m_bForcePrinterRollWidth = true;
                        }
                        else if ((strDeviceId.Equals("Epson SC-T5400 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T5405 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5405D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5405DM Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3400 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T3405 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T5400M Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-T7700D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("Epson SC-P8500D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T3700 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T3700D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5600D SeriesCMYK", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5600D SeriesCMYKLcLm", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5600DM SeriesCMYK", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5600DM SeriesCMYKLcLm", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5700D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T7600D SeriesCMYK", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T7600D SeriesCMYKLcLm", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T7700DL Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-P8500DL Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-P6500 Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-P6500D Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-P8500DM Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T7700DM Series", StringComparison.OrdinalIgnoreCase)) ||
                            (strDeviceId.Equals("EPSON SC-T5700DM Series", StringComparison.OrdinalIgnoreCase)))
                        {
                            m_bForcePrinterRollWidth = true;
                            // 20160222 D6351 - Epic Borderless Printing interface for GA
                            m_bEpicBorderless = true;
                        }
                    }

                    int nSourceId;
                    int nSourceType;
                    int nReduceEnlarge;
                    // Selects the first driver source whose type is 12 and keeps its
                    // reduce/enlarge flags. If no such source exists, the driver source and
                    // m_ReduceEnlargeType keep their earlier values.
                    foreach (String strSourceName in m_DrvSpec.SourceList)
                    {
                        nSourceId = m_DrvSpec.ToSourceID(strSourceName,
                            out nSourceType,
                            out nReduceEnlarge);
                        if (nSourceType == 12)
                        {
                            m_DrvSetting.SourceID = nSourceId;
                            m_ReduceEnlargeType = nReduceEnlarge;
                            break;
                        }
                    }
                    // Clears the values detected for the previous printer; UpdatePrinterSetting
                    // fills them again.
                    m_ActiveRoll = 0;
                    m_RollWidthId1 = 0;
                    m_RollWidthId2 = 0;
                    m_MediaTypeId1 = 0;
                    m_MediaTypeId2 = 0;
                   
                }
            }
        }

        /// <summary>
        /// Update printer settings.
        /// </summary>
        /// <returns>
        /// true if roll width id and media id were successfully updated.
        /// </returns>
        public bool UpdatePrinterSetting()
        {
            // Reads the status code once and passes it to both the roll and the media steps, so
            // they judge the same state. All three updates run even when an earlier one fails, and
            // the result is false if any of them fails.
            bool bRet = true;

            StatusCodeValue sts = this.PrnStatus.StatusCode;
            UpdateActiveRoll(ref sts);

            if (!UpdatePrinterRollWidthId())
            {
                bRet = false;
            }

            if (!UpdatePrinterMediaTypeId(ref sts))
            {
                bRet = false;
            }

            if (!UpdatePrinterInkTypeId())
            {
                bRet = false;
            }
            return bRet;
        }

        private void UpdateActiveRoll(ref StatusCodeValue sts)
        {
            // The active roll is taken from status only in ready or standby. In any other state
            // the last known value stays, and sts itself is never changed.
            if (sts == StatusCodeValue.ready || sts == StatusCodeValue.stanby)
            {
                m_ActiveRoll = this.PrnStatus.ActiveRoll;
            }
        }
        /// <summary>
        /// Update roll width id.
        /// </summary>
        /// <returns>
        /// true if roll width id was successfully updated.
        /// </returns>
        private bool UpdatePrinterRollWidthId()
        {
            // For each roll whose reported width is nonzero, picks the driver roll size whose
            // width plus ROLL_EDGE is nearest, accepting only differences below 51. Example: a
            // reported 6160 and a listed 6096 give |6156 - 6160| = 4, so that size is taken unless
            // a later one is closer; on a tie the earlier size stays. Returns true when either
            // roll matched, even if the active roll did not.
            bool bRet = false;
            if (m_bForcePrinterRollWidth)
            {
                m_RollWidthId1 = 0;
                m_RollWidthId2 = 0;
            }
            int nRollWidthID;
            int nRollWidth;
            int nWidthDiff;
            int nMin = 51;
            int nDetectRollWidth = this.PrnStatus.PaperWidth;
            // A zero width from status skips detection, so the roll keeps its old ID unless the
            // forced flag cleared it.
            if (nDetectRollWidth != 0)
            {
                foreach (String strRoll in this.DrvSpec.RollSizeList)
                {
                    nRollWidthID = this.DrvSpec.ToRollSizeID(strRoll);
                    this.DrvSpec.ToRollSizeName(nRollWidthID, out nRollWidth);
                    if (nRollWidth != 0)
                    {
                        nWidthDiff = Math.Abs((nRollWidth + ROLL_EDGE) - nDetectRollWidth);
                        if (nWidthDiff < nMin)
                        {
                            nMin = nWidthDiff;
                            m_RollWidthId1 = nRollWidthID;
                            bRet = true;
                        }
                    }
                }
            }

            bool bRet2 = false;
            nMin = 51;
            int nDetectRollWidth2 = this.PrnStatus.PaperWidth2;
            if (nDetectRollWidth2 != 0)
            {
                foreach (String strRoll in this.DrvSpec.RollSizeList)
                {
                    nRollWidthID = this.DrvSpec.ToRollSizeID(strRoll);
                    this.DrvSpec.ToRollSizeName(nRollWidthID, out nRollWidth);
                    if (nRollWidth != 0)
                    {
                        nWidthDiff = Math.Abs((nRollWidth + ROLL_EDGE) - nDetectRollWidth2);
                        if (nWidthDiff < nMin)
                        {
                            nMin = nWidthDiff;
                            m_RollWidthId2 = nRollWidthID;
                            bRet2 = true;
                        }
                    }
                }
            }

            // Only the active roll's ID reaches the driver, and only when it is nonzero and
            // different from the current value. AutoRotate is set true for the RollSizeID write
            // and then put back, leaving the driver's rotate setting as it was.
            nRollWidthID = (m_ActiveRoll == SECOND_ROLL) ? m_RollWidthId2 : m_RollWidthId1;
            if (nRollWidthID != 0)
            {
                if (this.DrvSetting.RollSizeID != nRollWidthID)
                {
                    bool bDriverAutoRotate = this.DrvSetting.AutoRotate;
                    this.DrvSetting.AutoRotate = true;
                    this.DrvSetting.RollSizeID = nRollWidthID;
                    this.DrvSetting.AutoRotate = bDriverAutoRotate;
                }
            }
            return bRet || bRet2;
        }

        /// <summary>
        /// Update media type id.
        /// </summary>
        /// <returns>
        /// true if media type id was successfully updated.
        /// </returns>
        private bool UpdatePrinterMediaTypeId(ref StatusCodeValue sts)
        {
            // Outside ready or standby, nothing is read and the result is false. In those states
            // the media IDs of both rolls are refreshed from status, and the result is true when
            // the active roll's ID is nonzero.
            bool bRet = false;
            if (sts == StatusCodeValue.ready || sts == StatusCodeValue.stanby)
            {
                m_MediaTypeId1 = this.PrnStatus.MediaID;
                m_MediaTypeId2 = this.PrnStatus.MediaID2;
                int nMediaTypeId = (m_ActiveRoll == SECOND_ROLL) ? m_MediaTypeId2 : m_MediaTypeId1;
                if (nMediaTypeId != 0)
                {
                    bRet = true;
                    if (this.DrvSetting.MediaID != nMediaTypeId)
                    {
                        this.DrvSetting.MediaID = nMediaTypeId;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Update inkset id.
        /// </summary>
        /// <returns>
        /// true if inkset id was successfully updated.
        /// </returns>
        private bool UpdatePrinterInkTypeId()
        {
            // A zero inkset from status leaves the previous m_InkTypeId and gives false.
            bool bRet = false;
            int nInkTypeId = this.PrnStatus.InksetID;
            if (nInkTypeId != 0)
            {
                m_InkTypeId = nInkTypeId;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the current inkset ID when the active media lists it among its inksets;
        /// otherwise it returns the first inkset listed for that media. With media ID 0, or with an
        /// empty list, the current inkset ID is returned unchanged.
        /// </summary>
        public int GetPrinterMediaInksetID()
        {
            int nInkTypeId = this.InkTypeId;
            int nMediaTypeId = this.MediaTypeId;
            if (nMediaTypeId != 0)
            {
                string mediaName = this.DrvSpec.ToMediaName(nMediaTypeId);
                string inksetName = this.DrvSpec.ToInksetName(this.InkTypeId);
                if (!this.DrvSpec.GetInksetList(mediaName).Contains(inksetName))
                {
                    foreach (string strInkName in this.DrvSpec.GetInksetList(mediaName))
                    {
                        nInkTypeId = this.DrvSpec.ToInksetID(strInkName);
                        break;
                    }
                }
            }
            return nInkTypeId;
        }

        /// <summary>
        /// Return whether active source is roll or not.
        /// </summary>
        /// <returns></returns>
        public bool IsRollSource()
        {
            // True only when the printer's current source equals the first driver source of type
            // 12; later sources of that type are not checked.
            bool bRet = false;

            int nActiveSourceID = m_PrnStatus.SourceID;

            int nSourceType;
            int nSourceEnlarge;
            int nSourceID;
            foreach (string strSource in m_DrvSpec.SourceList)
            {
                nSourceID = m_DrvSpec.ToSourceID(strSource, out nSourceType, out nSourceEnlarge);
                if (nSourceType == 12)
                {
                    if (nActiveSourceID == nSourceID)
                    {
                        bRet = true;
                    }
                    break;
                }
            }
            return bRet;
        }

        public int ActiveRoll
        {
            get { return m_ActiveRoll; }
        }

        public int ReduceEnlargeType
        {
            get { return m_ReduceEnlargeType; }
        }

        /// <summary>
        /// Return the return value of a roll width id.
        /// </summary>
        /// <returns>Roll width id</returns>
        public int RollWidthId
        {
            get
            {
                // The pair getters take slot 2 for SECOND_ROLL and slot 1 otherwise; the Inactive
                // variants return the other slot.
                return (m_ActiveRoll == SECOND_ROLL) ? m_RollWidthId2 : m_RollWidthId1;
            }
        }

        /// <summary>
        /// Return the return value of a inactive roll width id.
        /// </summary>
        /// <returns>Roll width id</returns>
        public int InactiveRollWidthId
        {
            get
            {
                return (m_ActiveRoll == SECOND_ROLL) ? m_RollWidthId1 : m_RollWidthId2;
            }
        }

        public bool IsForcePrinterRollWidth
        {
            get { return m_bForcePrinterRollWidth; }
        }

        public bool IsEpicBorderless
        {
            get { return m_bEpicBorderless; }
        }

        public bool IsEpicBorderlessSize(int nWidth)
        {
            // Accepts widths within 15 of a listed value, both ends included. For example, 6081 to
            // 6111 match 6096, while 6120 matches nothing.
            int[] EpicBorderlessOffsetWidth = { 2540, 3000, 3290, 4064, 4318, 5000, 5150, 5940, 6096, 7000, 7280,  8410 , 9144};
            for (int i = 0; i < EpicBorderlessOffsetWidth.Length; i++)
            {
                if (nWidth >= EpicBorderlessOffsetWidth[i] - 15 && nWidth <= EpicBorderlessOffsetWidth[i] + 15)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return the return value of a media type id.
        /// </summary>
        /// <returns>Media type id</returns>
        public int MediaTypeId
        {
            get
            {
                return (m_ActiveRoll == SECOND_ROLL) ? m_MediaTypeId2 : m_MediaTypeId1;
            }
        }

        /// <summary>
        /// Return the return value of a inactive media type id.
        /// </summary>
        /// <returns>Inactive media type id</returns>
        public int InactiveMediaTypeId
        {
            get
            {
                return (m_ActiveRoll == SECOND_ROLL) ? m_MediaTypeId1 : m_MediaTypeId2;
            }
        }

        public int InkTypeId
        {
            get { return m_InkTypeId; }
        }

        public static bool CompareMediaID(int nMedia1, int nMedia2)
        {
            // IDs within each listed group count as equal, so (332, 398) is true. If the first ID
            // is in a group, the second must be in the same group, so (1, 330) is false. IDs
            // outside every group compare by plain equality.
            if (nMedia1 == 1 || nMedia1 == 332 || nMedia1 == 398)
            {
                if (nMedia2 == 1 || nMedia2 == 332 || nMedia2 == 398)
                {
                    return true;
                }
            }
            else if (nMedia1 == 330 || nMedia1 == 334)
            {
                if (nMedia2 == 330 || nMedia2 == 334)
                {
                    return true;
                }
            }
            else if (nMedia1 == 391 || nMedia1 == 392)
            {
                if (nMedia2 == 391 || nMedia2 == 392)
                {
                    return true;
                }
            }
            else if (nMedia1 == 393 || nMedia1 == 424)
            {
                if (nMedia2 == 393 || nMedia2 == 424)
                {
                    return true;
                }
            }
            else if (nMedia1 == 333 || nMedia1 == 399)
            {
                if (nMedia2 == 333 || nMedia2 == 399)
                {
                    return true;
                }
            }
            else if (nMedia1 == 422 || nMedia1 == 423)
            {
                if (nMedia2 == 422 || nMedia2 == 423)
                {
                    return true;
                }
            }
            else if (nMedia1 == nMedia2)
            {
                return true;
            }

            return false;
        }

        public int AutoCut
        {
            get { return m_AutoCut; }
            set { m_AutoCut = value; }
        }

        public int Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public int QualityId
        {
            get { return m_QualityId; }
            set { m_QualityId = value; }
        }

        public bool Preview
        {
            get { return m_Preview; }
            set { m_Preview = value; }
        }

        public bool AutoRotate
        {
            get { return m_AutoRotate; }
            set { m_AutoRotate = value; }
        }

        /// <summary>
        /// Begin print.
        /// </summary>
        /// <param name="hWnd">Window handle.</param>
        /// <param name="nInputWidth">[Mandatory] Image (input) width (unit:100 micron)</param>
        /// <param name="nInputHeight">[Mandatory] Image (input) height (unit:100 micron)</param>
        /// <param name="nOutputWidth">[Optional] Image (output) width(unit:100 micron), 0 when image (input) width is nil.</param>
        /// <param name="nOutputHeight">[Optional] Image (output) height(unit:100 micron), 0 when image (input) height is nil.</param>
        /// <param name="bDocVertical">[Optional] Image (input) vertical, if true vertical, false landscape</param>
        /// <param name="bFitToRoll">[Optional] fit to roll value</param>
        /// <param name="nRollWidthId">[Optional] Roll width</param>
        /// <param name="nMediaTypeId">[Optional] Media type</param>
        /// <param name="nQualityId">[Optional] Print mode</param>
        /// <returns> Returns NoError when printing has begun,
        /// InputParamError if the user defined paper size could not be registered,
        /// OutputParamError if SetPageSize or SetReduceEnlarge failed,
        /// UnknownError if the print job could not be started.</returns>
        public BeginPrintErrorType BeginPrint(System.IntPtr hWnd,
            int nInputWidth,
            int nInputHeight,
            int nOutputWidth,
            int nOutputHeight,
            bool bDocVertical,
            bool bFitToRoll,
            int nRollWidthId,
            int nMediaTypeId,
            int nQualityId)

        {
            // Fit-to-roll mode is 2 when the source's reduce/enlarge flags include bit value 2,
            // and 3 otherwise; scale-to-size uses mode 1.
            int nScaleFitType = 1;
            int nRollFitType = 2;
            if ((ReduceEnlargeType & 2) == 0)
            {
                nRollFitType = 3;
            }

            // Init is called again for the active printer before any setting is written, and its
            // result is not used.
            m_PicLib.Init(m_ActivePrinter);

            // Writes color management, rotation, preview, roll, media, quality, margin, cut and
            // orientation to the driver in that order, before the paper size is registered.
            // CUT_NO_EDGE turns no-margin on and every other cut mode turns it off. Orientation is
            // 1 for vertical documents and 2 otherwise.
            this.DrvSetting.ColorManagementEx = 12;
            
            // auto-rotation
            this.DrvSetting.AutoRotate = m_AutoRotate;

            // preview
            this.DrvSetting.Preview = m_Preview;

            // roll size
            this.DrvSetting.RollSizeID = nRollWidthId;

            // media type
            this.DrvSetting.MediaID = nMediaTypeId;

            // print quality
            this.DrvSetting.QualityID = nQualityId;

            // for epson roll printer
            if (m_AutoCut == CUT_NO_EDGE)
            {
                // no-margin
                this.DrvSetting.SetNoMargin(true, 1);
            }
            else
            {
                // no-margin
                this.DrvSetting.SetNoMargin(false, 0);
            }

            // cut mode
            this.DrvSetting.AutoCut = m_AutoCut;

            // landscape or portrait
            this.DrvSetting.Orientation = (bDocVertical) ? 1 : 2;
            int nRet;
            // Vertical documents register with width and height swapped: an input of 2100 by 2970
            // registers as 2970 by 2100 under the name OfficePlugInTemp. A nonzero result returns
            // before any scaling is set.
            if (bDocVertical)
            {
                nRet = this.DrvSetting.RegisterUserDefinedPaperSize("OfficePlugInTemp", nInputHeight, nInputWidth, out m_UserSizeID);
            }
            else
            {
                nRet = this.DrvSetting.RegisterUserDefinedPaperSize("OfficePlugInTemp", nInputWidth, nInputHeight, out m_UserSizeID);
            }
            if (nRet != 0)
            {
                return BeginPrintErrorType.InputParamError;
            }



            // scale
            if (bFitToRoll)
            {
                // Fit to roll takes priority over the output sizes, and the roll width ID passed
                // in is the fit target.
                this.DrvSetting.PageSizeID = m_UserSizeID;
                nRet = this.DrvSetting.SetReduceEnlarge(nRollFitType, nRollWidthId);
            }
            else if ((nOutputHeight != 0 && nInputHeight != nOutputHeight) ||
                (nOutputWidth != 0 && nInputWidth != nOutputWidth))
            {
                // An output size of 0 counts as unchanged, so scaling runs only when a nonzero
                // output size differs from the input, for example 2100x2970 to 4200x5940.
                // SetPageSize takes height first. The two return codes are summed, so a failure in
                // either gives OutputParamError.
                nRet = this.DrvSetting.SetPageSize(nOutputHeight, nOutputWidth);
                this.DrvSetting.PageSizeID = m_UserSizeID;
                nRet += this.DrvSetting.SetReduceEnlarge(nScaleFitType, 256);
            }
            else
            {
                // No scaling here: nRet still holds the successful registration result, 0.
                this.DrvSetting.PageSizeID = m_UserSizeID;
            }
            if (nRet != 0)
            {
                return BeginPrintErrorType.OutputParamError;
            }
            // HDDOption is set to 1 when the printer reports the option or when the environment
            // flag is on; it is never set to 0 here.
            if (this.m_PrnStatus.HddOption)
            {
                this.DrvSetting.HDDOption = 1;
            }
            else if (EnvironmentManager.HddEnable)
            {
                this.DrvSetting.HDDOption = 1;
            }

            // A failed start returns with the temporary paper size still registered; only EndPrint
            // removes it.
            if (!m_PicLib.BeginPrint(hWnd))
            {
                return BeginPrintErrorType.UnknownError;
            }

            // With the preview flag set, the driver print dialog is shown after the job has
            // started.
            if (EnvironmentManager.PrintPreview)
            {
                this.DrvSetting.PrintDialog();
            }
            return BeginPrintErrorType.NoError;
        }
        public bool EndPrint()
        {
            // Removes the temporary size first, then ends the job and returns the library's
            // result.
            if (m_UserSizeID != -1)
            {
                this.DrvSetting.RemoveUserDefinedPaperSize(m_UserSizeID);
            }
            return m_PicLib.EndPrint();
        }

        /// <summary>
        /// Maps the printer's current error code to one list entry of Error type. Ink, cartridge,
        /// maintenance tank and no-paper codes get their own text, and every other code gets the
        /// generic text. Any exception yields null.
        /// </summary>
        public ListBoxItemManager ToErrorString()
        {
            ListBoxItemManager Item;
            try
            {
                Item = new ListBoxItemManager();
                ErrorCodeValue errorCode = this.PrnStatus.ErrorCode;
                switch (errorCode)
                {
                    case ErrorCodeValue.ink_error:
                    case ErrorCodeValue.ink_error2:
                        Item.Item = Properties.Resources.IDS_ERROR_INK_EMPTY;
                        Item.Type = ListBoxItemManager.ImageType.Error;
                        break;


                    case ErrorCodeValue.cartrige_error:
                        Item.Item = Properties.Resources.IDS_ERROR_CARTRIDGE_ERROR;
                        Item.Type = ListBoxItemManager.ImageType.Error;
                        break;


                    case ErrorCodeValue.mainte_tank2_full:
                    case ErrorCodeValue.mainte_tank_full:
                    case ErrorCodeValue.mainte_tank2_error:
                    case ErrorCodeValue.mainte_tank_error:
                    case ErrorCodeValue.manite_tank_error2:
                        Item.Item = Properties.Resources.IDS_ERROR_MAINTENANCE_CARTRIDGE;
                        Item.Type = ListBoxItemManager.ImageType.Error;
                        break;


                    case ErrorCodeValue.no_paper:
                        Item.Item = Properties.Resources.IDS_ERROR_PAPER_EMPTY;
                        Item.Type = ListBoxItemManager.ImageType.Error;
                        break;


                    default:
                        Item.Item = Properties.Resources.IDS_ERROR_OTHER;
                        Item.Type = ListBoxItemManager.ImageType.Error;
                        break;
                }

            }
            catch
            {
                Item = null;
            }
            return Item;
        }

        /// <summary>
        /// Builds one entry per kind of warning. Any number of ink-low codes collapse into a single
        /// ink-low entry, and the two maintenance tank codes collapse into one maintenance entry.
        /// Cutter, paper-near-end, PIS and all other codes add nothing. Any exception discards the
        /// partial list and returns null.
        /// </summary>
        public List<ListBoxItemManager> PrinterWarning()
        {
            List<ListBoxItemManager> WarningList;
            try
            {
                WarningList = new List<ListBoxItemManager>();
                foreach (WarningCodeValue WarnCode in m_PrnStatus.WarningCode)
                {
                    ListBoxItemManager Item = new ListBoxItemManager();
                    switch (WarnCode)
                    {
                        // 20140303 CP755 - Warning message is changed to merge into one
                        case WarningCodeValue.ink_low01:
                        case WarningCodeValue.ink_low02:
                        case WarningCodeValue.ink_low03:
                        case WarningCodeValue.ink_low04:
                        case WarningCodeValue.ink_low05:
                        case WarningCodeValue.ink_low06:
                        case WarningCodeValue.ink_low07:
                        case WarningCodeValue.ink_low08:
                        case WarningCodeValue.ink_low09:
                        case WarningCodeValue.ink_low10:
                        case WarningCodeValue.ink_low11:
                            bool bAlreadyExists = false;
                            // An existing entry is found by comparing its text with the resource
                            // string, since that text is what marks it.
                            foreach (ListBoxItemManager WL in WarningList)
                            {
                                if (WL.Item == Properties.Resources.IDS_WARNING_INK_LOW)
                                {
                                    bAlreadyExists = true;
                                    break;
                                }
                            }
                            if (!bAlreadyExists)
                            {
                                Item.Item = Properties.Resources.IDS_WARNING_INK_LOW;
                                Item.Type = ListBoxItemManager.ImageType.Warning;
                                WarningList.Add(Item);
                            }
                            break;


                        case WarningCodeValue.mainte_tank2_near_full:
                        case WarningCodeValue.mainte_tank_near_full:

                            bool bMaintenanceExists = false;
                            foreach (ListBoxItemManager WL in WarningList)
                            {
                                if (WL.Item == Properties.Resources.IDS_WARNING_MAINTENANCE_CARTRIDGE)
                                {
                                    bMaintenanceExists = true;
                                    break;
                                }
                            }
                            if (!bMaintenanceExists)
                            {
                                Item.Item = Properties.Resources.IDS_WARNING_MAINTENANCE_CARTRIDGE;
                                Item.Type = ListBoxItemManager.ImageType.Warning;
                                WarningList.Add(Item);
                            }
                            break;


                        // These codes fall through to default and produce no entry.
                        case WarningCodeValue.cutter_mainte:
                        case WarningCodeValue.paper_near_end:
                        case WarningCodeValue.PIS_warning:

                        default:
                            break;
                    }
                }
            }
            catch
            {
                WarningList = null;
            }
            return WarningList;
        }
    }
}
