// Stand-in for the printer driver's native part of 003_PICLib. PICLib64.dll is mixed-mode: the
// driver classes CPicMng, CPicFunc, CDrvSetting, CDrvSpec and CPrnStatus are native code inside
// it. Here they are plain memory blocks laid out at the 32-bit offsets that Module1.cs reads,
// filled from printers.xml of the PicDriver stand-in (copied beside PICLib64.dll; a test can
// override a printer's status through the file named by PICDRIVER_STATUS, as with PicDriver).
// Module1 partial: the native functions Module1 calls (vq, vv, vw, vx, vo, wg, wh, wp, tx, ur, ue,
// va, sm, sn, sj, xi, xm, yc, xz ...). NativeMethods: the native calls of the wrapper classes that
// Module1 has no function for.
// 64-bit: CPicMng keeps its pointers 4 bytes apart (+12, +16, +20, +24), so in a 64-bit process
// each 8-byte pointer covers half of the next one. The stand-in writes +12 (CPicFunc*) and +20
// (CDrvSpec*) last, the two that Module1's own code reads (MngGetItemString, MngConvertMediaId);
// +16 and +24 (MngGetDrvSetting, MngGetPrnStatus) do not hold, so NewPicMng hands the parts out
// itself. The spec's owner at +18004 likewise covers the observer handle at +18008: the owner is
// written when the spec is read (vw), after SetObserver, and the observer is never called back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

internal partial class Module1
{
	internal const int PIC_ERR_NOITEM = 5, PIC_ERR_NOTOPEN = 8, PIC_ERR_UNSUPPORTED = 11, PIC_ERR_OLDDRIVER = 12,
		PIC_ERR_PARAM = 13, PIC_ERR_NOPRINTER = 14;

	internal const int PIC_ITEM_SOURCE = 1, PIC_ITEM_PAGESIZE = 2, PIC_ITEM_MEDIA = 3, PIC_ITEM_ROLLSIZE = 6, PIC_ITEM_REDUCEENLARGE = 9, PIC_ITEM_INKSET = 10;

	// CDrvSetting: items of 60 bytes from +4 (value, changed flag); Module1 uses the others
	internal const int SET_MEDIA = 124, SET_PAPER = 184, SET_ROLL = 424, SET_FIT = 544, SET_ROTATE = 604, SET_PREVIEW = 724,
		SET_OWNER = 1868, SET_SIZE = 1876, SPEC_OWNER = 18004, SPEC_HANDLE = 18008, SPEC_SIZE = 18012, STATUS_OWNER = 1384, STATUS_SIZE = 1424;

	// per PIC item: element of printers.xml and the attributes that fill +8, +12, +16, +20 of an entry
	private static readonly string[][] s_Items = {
		null, new[] {"source", "type", "enlarge"}, new[] {"pageSize", "height", "width", "maxHeight", "maxWidth"},
		new[] {"media", "inkset"}, new[] {"quality"}, new[] {"autoCut"}, new[] {"rollSize", "height", "width", "borderless"},
		new[] {"color"}, new[] {"colorManagement"}, new[] {"reduceEnlarge"},
	};

	// per PIC item: offset of the list's count in CDrvSpec (48-byte entries start 44 bytes on) and room
	private static readonly int[] s_CountAt = {0, 8, 3224, 440, 14552, 15368, 2024, 12872, 16488, 2840};

	private static readonly int[] s_Room = {0, 8, 200, 32, 16, 22, 16, 34, 30, 7};

	internal class Session
	{
		internal IntPtr Mng, Func, Setting, Spec, Status;

		internal int SpecHandle;
	}

	internal static readonly List<Session> s_Sessions = new List<Session>();

	private static XElement[] s_Printers;

	// user paper sizes per queue: name and {id, height, width}; saved settings per queue
	private static readonly Dictionary<string, List<KeyValuePair<string, int[]>>> s_UserSizes = new Dictionary<string, List<KeyValuePair<string, int[]>>>();

	private static readonly Dictionary<string, byte[]> s_Saved = new Dictionary<string, byte[]>();

	internal static XElement[] Printers
	{
		get
		{
			if (s_Printers == null)
			{
				string dir = Path.GetDirectoryName(new Uri(typeof(Module1).Assembly.CodeBase).LocalPath);
				s_Printers = XDocument.Load(Path.Combine(dir, "printers.xml")).Root.Elements("printer").ToArray();
			}
			return s_Printers;
		}
	}

	internal unsafe static Session Of(void* p)
	{
		IntPtr v = (IntPtr)p;
		return s_Sessions.First(s => s.Mng == v || s.Func == v || s.Setting == v || s.Spec == v || s.Status == v);
	}

	internal unsafe static XElement PrinterOf(Session s)
	{
		int index = I((void*)s.Func, 0);
		return (index == 0) ? null : Printers[index - 1];
	}

	internal static XElement FindPrinter(string name)
	{
		return Printers.FirstOrDefault(e => string.Equals((string)e.Attribute("queue"), name, StringComparison.OrdinalIgnoreCase));
	}

	internal static int Int(XElement e, string attr, int def = 0)
	{
		XAttribute a = (e == null || attr == null) ? null : e.Attribute(attr);
		return (a == null) ? def : int.Parse(a.Value);
	}

	internal unsafe static int I(void* p, int offset)
	{
		return *(int*)((byte*)p + offset);
	}

	internal unsafe static void W(void* p, int offset, int value)
	{
		*(int*)((byte*)p + offset) = value;
	}

	internal unsafe static void* Alloc(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++)
		{
			p[i] = 0;
		}
		return p;
	}

	internal unsafe static void CopyName(string s, char* dest, int size)
	{
		int n = Math.Min((s ?? "").Length, size - 1);
		for (int i = 0; i < n; i++)
		{
			dest[i] = s[i];
		}
		dest[n] = '\0';
	}

	private static List<KeyValuePair<string, int[]>> UserSizes(XElement printer)
	{
		string queue = (string)printer.Attribute("queue");
		if (!s_UserSizes.ContainsKey(queue))
		{
			s_UserSizes[queue] = new List<KeyValuePair<string, int[]>>();
		}
		return s_UserSizes[queue];
	}

	/// <summary>Entries of a list: name and {id, enable, +8, +12, +16, +20}; media keep at +12 the index of the first entry of their name.</summary>
	private static List<KeyValuePair<string, int[]>> Entries(XElement printer, int item)
	{
		string[] a = s_Items[item];
		List<KeyValuePair<string, int[]>> list = printer.Elements(a[0]).Select(e => new KeyValuePair<string, int[]>((string)e.Attribute("name"),
			new[] {Int(e, "id"), Int(e, "enable", 1), Int(e, a.ElementAtOrDefault(1)), Int(e, a.ElementAtOrDefault(2)), Int(e, a.ElementAtOrDefault(3)), Int(e, a.ElementAtOrDefault(4))})).ToList();
		if (item == PIC_ITEM_PAGESIZE)
		{
			list.AddRange(UserSizes(printer).Select(u => new KeyValuePair<string, int[]>(u.Key, new[] {u.Value[0], 1, u.Value[1], u.Value[2], 0, 0})));
		}
		if (item == PIC_ITEM_MEDIA)
		{
			list.ForEach(m => m.Value[3] = list.FindIndex(x => x.Key == m.Key));
		}
		return list;
	}

	internal unsafe static int SpecCount(void* spec, int item)
	{
		return I(spec, s_CountAt[item]);
	}

	internal unsafe static int* SpecEntry(void* spec, int item, int num)
	{
		return (int*)((byte*)spec + s_CountAt[item] + 44 + num * 48);
	}

	/// <summary>Opens a printer by queue name: 14 unknown, 11 not this driver's, 12 driver too old.</summary>
	internal unsafe static int vq(CPicMng* p, char* lpctPrinterName, int in_lMode)
	{
		Session s = Of(p);
		W(p, 8, 0);
		W((void*)s.Func, 0, 0);
		XElement printer = (lpctPrinterName == null) ? null : FindPrinter(new string(lpctPrinterName));
		if (printer == null)
		{
			return PIC_ERR_NOPRINTER;
		}
		switch ((string)printer.Attribute("driver"))
		{
		case "other":
			return PIC_ERR_UNSUPPORTED;
		case "old":
			return PIC_ERR_OLDDRIVER;
		}
		W((void*)s.Func, 0, Array.IndexOf(Printers, printer) + 1);
		W(p, 8, 1);
		return 0;
	}

	/// <summary>Reads the settings of the open printer: the saved ones, else the first entry of each list.</summary>
	internal unsafe static int vv(CPicMng* p)
	{
		Session s = Of(p);
		XElement printer = PrinterOf(s);
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		byte* set = (byte*)s.Setting;
		byte[] saved;
		if (s_Saved.TryGetValue((string)printer.Attribute("queue"), out saved))
		{
			Marshal.Copy(saved, 0, s.Setting, SET_SIZE);
		}
		else
		{
			Marshal.Copy(new byte[SET_SIZE], 0, s.Setting, SET_SIZE);
			W(set, 4, Int(printer.Element("source"), "id"));
			W(set, 64, 1);
			W(set, SET_MEDIA, Int(printer.Element("media"), "id"));
			W(set, SET_PAPER, 9);
			W(set, 244, 1);
			W(set, 304, 1);
			W(set, 364, 1);
			W(set, SET_ROLL, 1);
			W(set, 484, Int(printer.Element("quality"), "id"));
			W(set, SET_ROTATE, 1);
			W(set, 664, Int(printer.Element("autoCut"), "id"));
			W(set, SET_PREVIEW, 1);
		}
		*(CPicMng**)(set + SET_OWNER) = p;
		return 0;
	}

	/// <summary>Reads the spec of the open printer into the lists, then its owner and option flags.</summary>
	internal unsafe static int vw(CPicMng* p)
	{
		Session s = Of(p);
		byte* spec = (byte*)s.Spec;
		Marshal.Copy(new byte[SPEC_OWNER], 0, s.Spec, SPEC_OWNER);
		XElement printer = PrinterOf(s);
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		for (int item = 1; item < s_Items.Length; item++)
		{
			List<KeyValuePair<string, int[]>> list = Entries(printer, item);
			W(spec, s_CountAt[item], Math.Min(list.Count, s_Room[item]));
			for (int n = 0; n < SpecCount(spec, item); n++)
			{
				Marshal.Copy(list[n].Value, 0, (IntPtr)SpecEntry(spec, item, n), 6);
			}
		}
		*(CPicMng**)(spec + SPEC_OWNER) = p;
		W(p, 68, (Int(printer, "inksetAutoSelect") != 0) ? 2 : 0);
		return 0;
	}

	/// <summary>Applies the changed settings: the driver takes them and clears their changed flags.</summary>
	internal unsafe static int vx(CPicMng* p)
	{
		if (I(p, 8) == 0)
		{
			return PIC_ERR_NOTOPEN;
		}
		void* set = (void*)Of(p).Setting;
		for (int offset = 4; offset + 60 <= SET_OWNER; offset += 60)
		{
			W(set, offset + 4, 0);
		}
		return 0;
	}

	/// <summary>Borderless support of a roll (1/0); 11 when no printer of this driver is open.</summary>
	internal unsafe static int vo(CPicMng* p, int in_lRollWidthID)
	{
		if (I(p, 8) == 0)
		{
			return PIC_ERR_UNSUPPORTED;
		}
		void* spec = (void*)Of(p).Spec;
		for (int n = 0; n < SpecCount(spec, PIC_ITEM_ROLLSIZE); n++)
		{
			int* e = SpecEntry(spec, PIC_ITEM_ROLLSIZE, n);
			if (e[0] == in_lRollWidthID)
			{
				return e[4];
			}
		}
		return 0;
	}

	/// <summary>Saves the settings as the printer's own; the next open reads them.</summary>
	internal unsafe static int wg(CPicMng* p)
	{
		Session s = Of(p);
		XElement printer = PrinterOf(s);
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		byte[] saved = new byte[SET_SIZE];
		Marshal.Copy(s.Setting, saved, 0, SET_SIZE);
		s_Saved[(string)printer.Attribute("queue")] = saved;
		return 0;
	}

	/// <summary>Registers (or resizes, by name) a user paper size within the range of page size 256; ids from 512.</summary>
	internal unsafe static int wh(CPicMng* p, char* in_PaperSizeName, int in_lHeight, int in_lWidth, int* out_lID)
	{
		Session s = Of(p);
		XElement printer = PrinterOf(s);
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		int minH, minW, maxH, maxW;
		int result = SpecGetUserPaperRange((CDrvSpec*)s.Spec, &minH, &minW, &maxH, &maxW);
		if (result != 0)
		{
			return result;
		}
		if (in_PaperSizeName == null || in_lHeight < minH || in_lHeight > maxH || in_lWidth < minW || in_lWidth > maxW)
		{
			return PIC_ERR_PARAM;
		}
		string name = new string(in_PaperSizeName);
		List<KeyValuePair<string, int[]>> sizes = UserSizes(printer);
		int i = sizes.FindIndex(u => u.Key == name);
		int id = (i >= 0) ? sizes[i].Value[0] : sizes.Select(u => u.Value[0] + 1).DefaultIfEmpty(512).Max();
		if (i >= 0)
		{
			sizes.RemoveAt(i);
		}
		sizes.Add(new KeyValuePair<string, int[]>(name, new[] {id, in_lHeight, in_lWidth}));
		*out_lID = id;
		return vw(p);
	}

	internal unsafe static int wp(CPicMng* p)
	{
		return NativeMethods.UpdateStatus((CPrnStatus*)Of(p).Status);
	}

	/// <summary>Forgets the saved settings of the printer (the caller reads them again).</summary>
	internal unsafe static int tx(CPicFunc* p)
	{
		XElement printer = PrinterOf(Of(p));
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		s_Saved.Remove((string)printer.Attribute("queue"));
		return 0;
	}

	internal unsafe static int ur(CPicFunc* p, int in_lID)
	{
		XElement printer = PrinterOf(Of(p));
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		return (UserSizes(printer).RemoveAll(u => u.Value[0] == in_lID) == 0) ? PIC_ERR_PARAM : 0;
	}

	/// <summary>Name of entry in_lValue of list in_lItemID; item 10 names an inkset.</summary>
	internal unsafe static int ue(CPicFunc* p, NameBuffer* out_String, int in_lItemID, int in_lValue)
	{
		XElement printer = PrinterOf(Of(p));
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		string name = null;
		if (in_lItemID == PIC_ITEM_INKSET)
		{
			name = (string)printer.Elements("media").Where(e => Int(e, "inkset") == in_lValue).Select(e => e.Attribute("inksetName")).FirstOrDefault();
		}
		else if (in_lItemID >= 1 && in_lItemID < s_Items.Length)
		{
			name = Entries(printer, in_lItemID).Where(e => e.Value[0] == in_lValue).Select(e => e.Key ?? "").FirstOrDefault();
		}
		if (name == null)
		{
			return PIC_ERR_NOITEM;
		}
		CopyName(name, out_String->szName, 64);
		return 0;
	}

	/// <summary>Whether the printer has entries of an item (1) or not (0).</summary>
	internal unsafe static int va(CPicFunc* p, int in_lKind, int in_lItemID, uint in_Reserved, int in_lValue, uint in_Size, int* out_lValue)
	{
		XElement printer = PrinterOf(Of(p));
		if (printer == null)
		{
			return PIC_ERR_NOTOPEN;
		}
		if (in_lItemID < 1 || in_lItemID >= s_Items.Length || in_Size < 4)
		{
			return PIC_ERR_PARAM;
		}
		*out_lValue = printer.Elements(s_Items[in_lItemID][0]).Any() ? 1 : 0;
		return 0;
	}

	// The driver's generic data items, ranges, device modes and parameter blocks are not kept by
	// the stand-in: each reports that it has no such item.
	internal unsafe static int un(CPicFunc* p, int in_lItemID, PIC_DATAW* picData)
	{
		return PIC_ERR_NOITEM;
	}

	internal unsafe static int um(CPicFunc* p, int in_lItemID, PIC_DATAW* picData)
	{
		return PIC_ERR_NOITEM;
	}

	internal unsafe static int uo(CPicFunc* p, int in_lItemID, PIC_RANGEW* picRange, PIC_RANGEDATAW** picRangeData)
	{
		return PIC_ERR_NOITEM;
	}

	internal unsafe static int us(CPicFunc* p, PICEX_PRINTERPARAM_SPECW* io_Spec)
	{
		return PIC_ERR_NOITEM;
	}

	internal unsafe static int vb(CPicFunc* p, _devicemodeW* pDevMode)
	{
		return PIC_ERR_NOITEM;
	}

	/// <summary>Media ID of a media the printer reports (the stand-in's printers report the driver's IDs).</summary>
	internal unsafe static int sm(CDrvSpec* p, int in_nDevID, int* out_lMediaID)
	{
		for (int n = 0; n < SpecCount(p, PIC_ITEM_MEDIA); n++)
		{
			if (SpecEntry(p, PIC_ITEM_MEDIA, n)[0] == in_nDevID)
			{
				*out_lMediaID = in_nDevID;
				return 0;
			}
		}
		return PIC_ERR_NOITEM;
	}

	/// <summary>Media ID of the same media for another inkset.</summary>
	internal unsafe static int sn(CDrvSpec* p, int* lMediaID, int in_lInkset)
	{
		int count = SpecCount(p, PIC_ITEM_MEDIA);
		for (int n = 0; n < count; n++)
		{
			if (SpecEntry(p, PIC_ITEM_MEDIA, n)[0] == *lMediaID)
			{
				for (int m = 0; m < count; m++)
				{
					int* e = SpecEntry(p, PIC_ITEM_MEDIA, m);
					if (e[3] == SpecEntry(p, PIC_ITEM_MEDIA, n)[3] && e[2] == in_lInkset)
					{
						*lMediaID = e[0];
						return 0;
					}
				}
			}
		}
		return PIC_ERR_NOITEM;
	}

	/// <summary>Source ID of the first source of a type (12 = roll).</summary>
	internal unsafe static int sj(CDrvSpec* p, int in_nAttr, int* out_lSourceID)
	{
		for (int n = 0; n < SpecCount(p, PIC_ITEM_SOURCE); n++)
		{
			int* e = SpecEntry(p, PIC_ITEM_SOURCE, n);
			if (e[2] == in_nAttr)
			{
				*out_lSourceID = e[0];
				return 0;
			}
		}
		return PIC_ERR_NOITEM;
	}

	/// <summary>Status field 6: paper source (+12) and active roll (+16).</summary>
	internal unsafe static void xi(CPrnStatus* p, byte* in_pParam, int in_ParamSize)
	{
		if (in_ParamSize >= 2)
		{
			W(p, 12, in_pParam[0]);
			W(p, 16, in_pParam[1]);
		}
	}

	/// <summary>Status field 15: one remaining-ink byte per cartridge; count at +1124, table of 16 at +1128.</summary>
	internal unsafe static void xm(CPrnStatus* p, byte* in_pParam, int in_ParamSize)
	{
		W(p, 1124, Math.Min(in_ParamSize, 16));
		for (int i = 0; i < I(p, 1124); i++)
		{
			W(p, 1128 + i * 4, in_pParam[i]);
		}
	}

	/// <summary>Status field 45: media IDs as little-endian 16-bit values (+1376, +1380), converted to the inkset.</summary>
	internal unsafe static void yc(CPrnStatus* p, byte* in_pParam, int in_ParamSize)
	{
		W(p, 1376, in_pParam[0] + in_pParam[1] * 256);
		W(p, 1380, (in_ParamSize == 4) ? (in_pParam[2] + in_pParam[3] * 256) : 0);
		StatusUpdateMediaIds(p);
	}

	/// <summary>Status field 63: result of the last job (+1392).</summary>
	internal unsafe static void xz(CPrnStatus* p, byte* in_pParam, int in_ParamSize)
	{
		W(p, 1392, (in_ParamSize > 0) ? in_pParam[0] : 0);
	}
}
