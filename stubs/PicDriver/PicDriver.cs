// Stand-in for the printer driver's native library that 004_PICLibV40 calls (pic_*, dest_Close,
// cdev_*, cdrv_*, pstt_* on CPicMng*/CDrvSetting*/CDrvSpec*/CPrnStatus*). The four structs are
// plain unmanaged memory; printers, their spec lists and status come from printers.xml beside this
// assembly. A test sets a printer's status through the file named by PICDRIVER_STATUS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

/// <summary>Manager of one driver session: the open printer (index + 1, 0 = none) and its parts.</summary>
public unsafe struct CPicMng {
	public int lPrinter;
	public CDrvSetting* pDrvSetting;
	public CDrvSpec* pDrvSpec;
	public CPrnStatus* pPrnStatus;
}

/// <summary>Print settings of the open printer (sizes in 0.1 mm).</summary>
public unsafe struct CDrvSetting {
	public CPicMng* pPicMng;
	public int lCopies, lOrientation, lSourceID, lMediaID, lQualityID, lColor, lColorManagementEx;
	public int lPageSizeID, lHeight, lWidth, lNoMargin, lTrim, lAutoCut, lFitType, lFitSizeID;
	public int lRotate, lRollSizeID, lPreview, lHDDOption;
}

/// <summary>Spec of the open printer; the lists are read through cdrv_GetItem.</summary>
public unsafe struct CDrvSpec {
	public CPicMng* pPicMng;
}

/// <summary>One entry of a spec list (sizes: lValue1 = height, lValue2 = width).</summary>
public unsafe struct CDrvItem {
	public int bEnable;
	public int lId;
	public int lValue1;		// source: type; media: inkset id; page/roll size: height
	public int lValue2;		// source: enlarge; page/roll size: width
	public fixed char szName[64];
	public fixed char szSubName[64];	// media: inkset name
}

/// <summary>Last status read from the printer.</summary>
public unsafe struct CPrnStatus {
	public CPicMng* pPicMng;
	public int lStatus, lError, lWarningCount;
	public fixed int lWarnings[16];
	public int lSourceID, lActiveRoll, lInksetID, lMediaID, lMediaID2, lPaperWidth, lPaperWidth2;
	public int lPaperWidthDetect, lHDDOption, lInkCartridgeCount;
	public fixed sbyte szSerialNo[32];
}

public static unsafe class PicDriver {
	public const int PIC_ERR_NONE = 0, PIC_ERR_NOITEM = 5, PIC_ERR_NOTOPEN = 8, PIC_ERR_UNSUPPORTED = 11,
		PIC_ERR_OLDDRIVER = 12, PIC_ERR_PARAM = 13, PIC_ERR_NOPRINTER = 14;
	public const int PIC_ITEM_SOURCE = 1, PIC_ITEM_PAGESIZE = 2, PIC_ITEM_MEDIA = 3, PIC_ITEM_QUALITY = 4,
		PIC_ITEM_AUTOCUT = 5, PIC_ITEM_ROLLSIZE = 6, PIC_ITEM_COLOR = 7, PIC_ITEM_COLORMANAGEMENT = 8,
		PIC_ITEM_REDUCEENLARGE = 9;
	public const int PIC_USERSIZE_ID = 256;
	// element and the attributes that fill lValue1, lValue2 and szSubName, per PIC_ITEM_* value
	static readonly string[][] s_Items = {
		null, new[] {"source", "type", "enlarge", null}, new[] {"pageSize", "height", "width", null},
		new[] {"media", "inkset", null, "inksetName"}, new[] {"quality", null, null, null},
		new[] {"autoCut", null, null, null}, new[] {"rollSize", null, "width", null},
		new[] {"color", null, null, null}, new[] {"colorManagement", null, null, null},
		new[] {"reduceEnlarge", null, null, null},
	};
	static XElement[] s_Printers;
	static readonly List<IntPtr> s_Managers = new List<IntPtr>();
	// user-defined paper sizes registered with the driver, per queue: {id, height, width} and name
	static readonly Dictionary<string, List<KeyValuePair<string, int[]>>> s_UserSizes =
		new Dictionary<string, List<KeyValuePair<string, int[]>>>();
	static readonly Dictionary<string, CDrvSetting> s_Saved = new Dictionary<string, CDrvSetting>();

	static XElement[] Printers {
		get {
			if (s_Printers == null) {
				string dir = Path.GetDirectoryName(new Uri(typeof(PicDriver).Assembly.CodeBase).LocalPath);
				s_Printers = XDocument.Load(Path.Combine(dir, "printers.xml")).Root.Elements("printer").ToArray();
			}
			return s_Printers;
		}
	}
	static XElement Find(string name) {
		return Printers.FirstOrDefault(p => string.Equals((string)p.Attribute("queue"), name, StringComparison.OrdinalIgnoreCase));
	}
	static XElement PrinterOf(CPicMng* p) { return (p == null || p->lPrinter == 0) ? null : Printers[p->lPrinter - 1]; }
	static int Int(XElement e, string attr, int def = 0) {
		XAttribute a = (e == null || attr == null) ? null : e.Attribute(attr);
		return a == null ? def : int.Parse(a.Value);
	}
	static void Copy(string s, char* dest, int size) {
		int n = Math.Min((s ?? "").Length, size - 1);
		for (int i = 0; i < n; i++) { dest[i] = s[i]; }
		dest[n] = '\0';
	}
	static void* Alloc(int size) {
		IntPtr p = Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) { Marshal.WriteByte(p, i, 0); }
		return (void*)p;
	}
	static List<KeyValuePair<string, int[]>> UserSizes(XElement printer) {
		string queue = (string)printer.Attribute("queue");
		if (!s_UserSizes.ContainsKey(queue)) { s_UserSizes[queue] = new List<KeyValuePair<string, int[]>>(); }
		return s_UserSizes[queue];
	}

	// ----- manager -----
	/// <summary>Creates a manager with its setting, spec and status; no printer is open yet.</summary>
	public static CPicMng* pic_Create() {
		CPicMng* p = (CPicMng*)Alloc(sizeof(CPicMng));
		p->pDrvSetting = (CDrvSetting*)Alloc(sizeof(CDrvSetting));
		p->pDrvSpec = (CDrvSpec*)Alloc(sizeof(CDrvSpec));
		p->pPrnStatus = (CPrnStatus*)Alloc(sizeof(CPrnStatus));
		p->pDrvSetting->pPicMng = p->pDrvSpec->pPicMng = p->pPrnStatus->pPicMng = p;
		s_Managers.Add((IntPtr)p);
		return p;
	}
	/// <summary>Opens a printer: its saved settings (or the first entry of each list) and its status.</summary>
	public static int pic_Open(CPicMng* p, char* in_lpszPrinterName) {
		p->lPrinter = 0;
		XElement printer = (in_lpszPrinterName == null) ? null : Find(new string(in_lpszPrinterName));
		if (printer == null) { return PIC_ERR_NOPRINTER; }
		string driver = (string)printer.Attribute("driver");
		if (driver == "other") { return PIC_ERR_UNSUPPORTED; }
		if (driver == "old") { return PIC_ERR_OLDDRIVER; }
		p->lPrinter = Array.IndexOf(Printers, printer) + 1;
		CDrvSetting s;
		if (!s_Saved.TryGetValue((string)printer.Attribute("queue"), out s)) {
			s = new CDrvSetting();
			s.lCopies = 1; s.lOrientation = 1; s.lColor = 1; s.lPageSizeID = 9; s.lRollSizeID = 1;
			s.lRotate = 1; s.lPreview = 1;
			s.lSourceID = First(printer, PIC_ITEM_SOURCE);
			s.lMediaID = First(printer, PIC_ITEM_MEDIA);
			s.lQualityID = First(printer, PIC_ITEM_QUALITY);
			s.lAutoCut = First(printer, PIC_ITEM_AUTOCUT);
		}
		s.pPicMng = p;
		*p->pDrvSetting = s;
		pstt_UpdateStatus(p->pPrnStatus);
		return PIC_ERR_NONE;
	}
	static int First(XElement printer, int item) { return Int(printer.Element(s_Items[item][0]), "id"); }
	/// <summary>Device id of an installed printer; PIC_ERR_NOPRINTER when the driver does not know it.</summary>
	public static int pic_GetDeviceID(char* in_lpszPrinterName, char* out_lpszDeviceID, int in_lSize) {
		XElement printer = (in_lpszPrinterName == null) ? null : Find(new string(in_lpszPrinterName));
		if (printer == null) { return PIC_ERR_NOPRINTER; }
		Copy((string)printer.Attribute("deviceId"), out_lpszDeviceID, in_lSize);
		return PIC_ERR_NONE;
	}
	/// <summary>Starts a job: prints one line with the printer and the settings it received.</summary>
	public static int pic_BeginPrint(CPicMng* p, int hWnd) {
		XElement printer = PrinterOf(p);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		CDrvSetting* s = p->pDrvSetting;
		string paper = s->lPageSizeID + " " + s->lHeight + "x" + s->lWidth;
		KeyValuePair<string, int[]> user = UserSizes(printer).FirstOrDefault(u => u.Value[0] == s->lPageSizeID);
		XElement size = printer.Elements("pageSize").FirstOrDefault(e => Int(e, "id") == s->lPageSizeID);
		if (user.Key != null) { paper = s->lPageSizeID + " " + user.Key + " " + user.Value[1] + "x" + user.Value[2]; }
		else if (size != null && s->lPageSizeID != PIC_USERSIZE_ID) { paper = s->lPageSizeID + " " + (string)size.Attribute("name") + " " + Int(size, "height") + "x" + Int(size, "width"); }
		Console.WriteLine("PicDriver BeginPrint printer={0} copies={1} orientation={2} source={3} paper={4} roll={5} media={6} quality={7} color={8} autocut={9} borderless={10} trim={11} reduceEnlarge={12}/{13} rotate={14} preview={15} hdd={16}",
			(string)printer.Attribute("queue"), s->lCopies, s->lOrientation, s->lSourceID, paper, s->lRollSizeID, s->lMediaID,
			s->lQualityID, s->lColor, s->lAutoCut, s->lNoMargin, s->lTrim, s->lFitType, s->lFitSizeID,
			s->lRotate == 2 ? "on" : "off", s->lPreview == 2 ? "on" : "off", s->lHDDOption);
		return PIC_ERR_NONE;
	}
	public static int pic_EndPrint(CPicMng* p) {
		XElement printer = PrinterOf(p);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		Console.WriteLine("PicDriver EndPrint printer={0}", (string)printer.Attribute("queue"));
		return PIC_ERR_NONE;
	}
	/// <summary>Closes the printer of every manager (their memory stays valid).</summary>
	public static void dest_Close() {
		foreach (IntPtr p in s_Managers) { ((CPicMng*)p)->lPrinter = 0; }
	}

	// ----- settings -----
	public static int cdev_GetCopies(CDrvSetting* p) { return p->lCopies; }
	public static int cdev_SetCopies(CDrvSetting* p, int v) { p->lCopies = v; return 0; }
	public static int cdev_GetOrientation(CDrvSetting* p) { return p->lOrientation; }
	public static int cdev_SetOrientation(CDrvSetting* p, int v) { p->lOrientation = v; return 0; }
	public static int cdev_GetPrinterSourceID(CDrvSetting* p) { return p->lSourceID; }
	public static int cdev_SetPrinterSourceID(CDrvSetting* p, int v) { p->lSourceID = v; return 0; }
	public static int cdev_SetMediaID(CDrvSetting* p, int v) { p->lMediaID = v; return 0; }
	public static int cdev_GetQualityID(CDrvSetting* p) { return p->lQualityID; }
	public static int cdev_SetQualityID(CDrvSetting* p, int v) { p->lQualityID = v; return 0; }
	public static int cdev_GetColor(CDrvSetting* p) { return p->lColor; }
	public static int cdev_SetColor(CDrvSetting* p, int v) { p->lColor = v; return 0; }
	public static int cdev_GetColorManagementEx(CDrvSetting* p) { return p->lColorManagementEx; }
	public static int cdev_SetColorManagementEx(CDrvSetting* p, int v) { p->lColorManagementEx = v; return 0; }
	public static int cdev_GetPageSizeID(CDrvSetting* p) { return p->lPageSizeID; }
	public static int cdev_SetPageSizeID(CDrvSetting* p, int v) { p->lPageSizeID = v; return 0; }
	public static int cdev_SetPageSizeMM(CDrvSetting* p, int h, int w) { p->lHeight = h; p->lWidth = w; return 0; }
	public static int cdev_SetNoMarginEx(CDrvSetting* p, int v, int trim) { p->lNoMargin = v; p->lTrim = trim; return 0; }
	public static int cdev_GetAutoCut(CDrvSetting* p) { return p->lAutoCut; }
	public static int cdev_SetAutoCut(CDrvSetting* p, int v) { p->lAutoCut = v; return 0; }
	public static int cdev_SetReduceEnlarge(CDrvSetting* p, int type, int size) { p->lFitType = type; p->lFitSizeID = size; return 0; }
	public static int cdev_SetRotate(CDrvSetting* p, int v) { p->lRotate = v; return 0; }
	public static int cdev_SetRollSizeID(CDrvSetting* p, int v) { p->lRollSizeID = v; return 0; }
	public static int cdev_SetPreview(CDrvSetting* p, int v) { p->lPreview = v; return 0; }
	public static int cdev_GetHDDOption(CDrvSetting* p) { return p->lHDDOption; }
	public static int cdev_SetHDDOption(CDrvSetting* p, int v) { p->lHDDOption = v; return 0; }
	/// <summary>Saves the settings as the printer's defaults, which the next pic_Open loads.</summary>
	public static int cdev_DrvSettingApply(CDrvSetting* p) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		s_Saved[(string)printer.Attribute("queue")] = *p;
		return 0;
	}
	/// <summary>The driver's settings dialog: only says that it was asked for.</summary>
	public static int cdev_PrintDialog(CDrvSetting* p) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		Console.WriteLine("PicDriver PrintDialog printer={0}", (string)printer.Attribute("queue"));
		return 0;
	}
	/// <summary>Registers (or resizes, by name) a user paper size within the printer's range; ids start at 512.</summary>
	public static int cdev_RegisterUserDefinedPaperSize(CDrvSetting* p, char* in_lpszName, int h, int w, int* out_lID) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		int minH, minW, maxH, maxW;
		cdrv_GetUserDefinedPaperSizeRange(p->pPicMng->pDrvSpec, &minH, &minW, &maxH, &maxW);
		if (in_lpszName == null || h < minH || h > maxH || w < minW || w > maxW) { return PIC_ERR_PARAM; }
		string name = new string(in_lpszName);
		List<KeyValuePair<string, int[]>> sizes = UserSizes(printer);
		int i = sizes.FindIndex(u => u.Key == name);
		int id = (i >= 0) ? sizes[i].Value[0] : sizes.Select(u => u.Value[0] + 1).DefaultIfEmpty(512).Max();
		if (i >= 0) { sizes.RemoveAt(i); }
		sizes.Add(new KeyValuePair<string, int[]>(name, new[] {id, h, w}));
		*out_lID = id;
		return 0;
	}
	public static int cdev_RemoveUserDefinedPaperSize(CDrvSetting* p, int in_lID) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		return (UserSizes(printer).RemoveAll(u => u.Value[0] == in_lID) == 0) ? PIC_ERR_PARAM : 0;
	}

	// ----- spec -----
	/// <summary>Entry in_Num of list in_lItem; the page sizes end with the registered user sizes.</summary>
	public static int cdrv_GetItem(CDrvSpec* p, int in_lItem, int in_Num, CDrvItem* out_pItem) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		if (in_lItem < 1 || in_lItem >= s_Items.Length || in_Num < 0) { return PIC_ERR_PARAM; }
		string[] item = s_Items[in_lItem];
		XElement[] list = printer.Elements(item[0]).ToArray();
		*out_pItem = new CDrvItem();
		if (in_Num < list.Length) {
			XElement e = list[in_Num];
			out_pItem->bEnable = Int(e, "enable", 1);
			out_pItem->lId = Int(e, "id");
			out_pItem->lValue1 = Int(e, item[1]);
			out_pItem->lValue2 = Int(e, item[2]);
			Copy((string)e.Attribute("name"), out_pItem->szName, 64);
			Copy(item[3] == null ? null : (string)e.Attribute(item[3]), out_pItem->szSubName, 64);
			return 0;
		}
		List<KeyValuePair<string, int[]>> user = UserSizes(printer);
		if (in_lItem != PIC_ITEM_PAGESIZE || in_Num - list.Length >= user.Count) { return PIC_ERR_NOITEM; }
		KeyValuePair<string, int[]> u = user[in_Num - list.Length];
		out_pItem->bEnable = 1;
		out_pItem->lId = u.Value[0];
		out_pItem->lValue1 = u.Value[1];
		out_pItem->lValue2 = u.Value[2];
		Copy(u.Key, out_pItem->szName, 64);
		return 0;
	}
	/// <summary>Range of user sizes: the page size with id 256 (height/width = minimum, maxHeight/maxWidth).</summary>
	public static int cdrv_GetUserDefinedPaperSizeRange(CDrvSpec* p, int* out_lMinHeight, int* out_lMinWidth, int* out_lMaxHeight, int* out_lMaxWidth) {
		XElement printer = PrinterOf(p->pPicMng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		XElement e = printer.Elements("pageSize").FirstOrDefault(x => Int(x, "id") == PIC_USERSIZE_ID);
		if (e == null) { return PIC_ERR_NOITEM; }
		*out_lMinHeight = Int(e, "height");
		*out_lMinWidth = Int(e, "width");
		*out_lMaxHeight = Int(e, "maxHeight");
		*out_lMaxWidth = Int(e, "maxWidth");
		return 0;
	}
	public static int cdrv_GetInksetAutoSelect(CDrvSpec* p) { return Int(PrinterOf(p->pPicMng), "inksetAutoSelect"); }
	public static int cdrv_IsRollBorderlessSupported(CDrvSpec* p, int in_lRollWidthID) {
		XElement printer = PrinterOf(p->pPicMng);
		return (printer == null) ? 0 : Int(printer.Elements("rollSize").FirstOrDefault(e => Int(e, "id") == in_lRollWidthID), "borderless");
	}

	// ----- status -----
	/// <summary>
	/// Reads the printer's status: the status element of printers.xml, then the attributes of a
	/// status element with this queue in the file named by PICDRIVER_STATUS (when it exists).
	/// </summary>
	public static int pstt_UpdateStatus(CPrnStatus* p) {
		CPicMng* mng = p->pPicMng;
		*p = new CPrnStatus();
		p->pPicMng = mng;
		p->lStatus = p->lError = -1;
		XElement printer = PrinterOf(mng);
		if (printer == null) { return PIC_ERR_NOTOPEN; }
		XElement st = new XElement(printer.Element("status") ?? new XElement("status"));
		string file = Environment.GetEnvironmentVariable("PICDRIVER_STATUS");
		if (!string.IsNullOrEmpty(file) && File.Exists(file)) {
			foreach (XElement o in XDocument.Load(file).Descendants("status").Where(x => (string)x.Attribute("queue") == (string)printer.Attribute("queue"))) {
				foreach (XAttribute a in o.Attributes()) { st.SetAttributeValue(a.Name, a.Value); }
			}
		}
		p->lStatus = Int(st, "status", -1);
		p->lError = Int(st, "error", -1);
		string[] warnings = ((string)st.Attribute("warnings") ?? "").Split(new[] {' ', ','}, StringSplitOptions.RemoveEmptyEntries);
		p->lWarningCount = Math.Min(warnings.Length, 16);
		for (int i = 0; i < p->lWarningCount; i++) { p->lWarnings[i] = int.Parse(warnings[i]); }
		p->lSourceID = Int(st, "source");
		p->lActiveRoll = Int(st, "activeRoll");
		p->lInksetID = Int(st, "inkset");
		p->lMediaID = Int(st, "media");
		p->lMediaID2 = Int(st, "media2");
		p->lPaperWidth = Int(st, "paperWidth");
		p->lPaperWidth2 = Int(st, "paperWidth2");
		p->lPaperWidthDetect = Int(st, "widthDetect");
		p->lHDDOption = Int(st, "hdd");
		p->lInkCartridgeCount = Int(st, "inkCount");
		string serial = (string)st.Attribute("serial") ?? "";
		for (int i = 0; i < serial.Length && i < 31; i++) { p->szSerialNo[i] = (sbyte)serial[i]; }
		return 0;
	}
	public static int pstt_GetStatus(CPrnStatus* p) { return p->lStatus; }
	public static int pstt_GetErrorWarning(CPrnStatus* p) { return p->lError; }
	public static int pstt_GetWarningCount(CPrnStatus* p) { return p->lWarningCount; }
	public static int* pstt_GetWarningCode(CPrnStatus* p) { return p->lWarnings; }
	public static sbyte* pstt_GetSerialNo(CPrnStatus* p) { return p->szSerialNo; }
	public static int pstt_GetSourceID(CPrnStatus* p) { return p->lSourceID; }
	public static int pstt_GetActiveRoll(CPrnStatus* p) { return p->lActiveRoll; }
	public static int pstt_GetInksetID(CPrnStatus* p) { return p->lInksetID; }
	public static int pstt_GetMediaID(CPrnStatus* p) { return p->lMediaID; }
	public static int pstt_GetMediaID2(CPrnStatus* p) { return p->lMediaID2; }
	public static int pstt_GetPaperWidth(CPrnStatus* p) { return p->lPaperWidth; }
	public static int pstt_GetPaperWidth2(CPrnStatus* p) { return p->lPaperWidth2; }
	public static int pstt_GetPaperWidthDetect(CPrnStatus* p) { return p->lPaperWidthDetect; }
	public static int pstt_GetHDDOption(CPrnStatus* p) { return p->lHDDOption; }
	public static int pstt_GetInkCartridgeCount(CPrnStatus* p) { return p->lInkCartridgeCount; }
}
