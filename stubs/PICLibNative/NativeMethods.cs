// Stand-in for the native calls of 003_PICLib's wrapper classes that Module1.cs has no function
// for: creating and deleting the print manager, the device ID, BeginPrint/EndPrint (prints one
// line with the settings it received), the settings Module1 does not cover (media, roll,
// reduce/enlarge, rotate, preview, the driver's dialog), the spec lists Module1 does not cover
// (source, media, roll size, reduce/enlarge) and reading the printer's status. Same memory and
// printers.xml as Driver.cs.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

internal static unsafe class NativeMethods
{
	/// <summary>new CPicMng: the manager with its function object, settings, spec and status; no printer is open.</summary>
	internal static CPicMng* NewPicMng(CDrvSetting** out_ppDrvSetting, CDrvSpec** out_ppDrvSpec, CPrnStatus** out_ppPrnStatus)
	{
		Module1.Session s = new Module1.Session();
		byte* mng = (byte*)Module1.Alloc(80);
		s.Mng = (IntPtr)mng;
		s.Func = (IntPtr)Module1.Alloc(64);
		s.Setting = (IntPtr)Module1.Alloc(Module1.SET_SIZE);
		s.Spec = (IntPtr)Module1.Alloc(Module1.SPEC_SIZE);
		s.Status = (IntPtr)Module1.Alloc(Module1.STATUS_SIZE);
		// +16 and +24 first: on 64-bit the later +12 and +20 cover half of them (see Driver.cs)
		*(IntPtr*)(mng + 16) = s.Setting;
		*(IntPtr*)(mng + 24) = s.Status;
		*(IntPtr*)(mng + 12) = s.Func;
		*(IntPtr*)(mng + 20) = s.Spec;
		*(CPicMng**)((byte*)s.Setting + Module1.SET_OWNER) = (CPicMng*)mng;
		*(CPicMng**)((byte*)s.Status + Module1.STATUS_OWNER) = (CPicMng*)mng;
		Module1.AllocSpecHandle((SpecInterfaceHandleSlot*)((byte*)s.Spec + Module1.SPEC_HANDLE));
		s.SpecHandle = Module1.I((void*)s.Spec, Module1.SPEC_HANDLE);
		Module1.StatusClear((CPrnStatus*)s.Status);
		Module1.s_Sessions.Add(s);
		*out_ppDrvSetting = (CDrvSetting*)s.Setting;
		*out_ppDrvSpec = (CDrvSpec*)s.Spec;
		*out_ppPrnStatus = (CPrnStatus*)s.Status;
		return (CPicMng*)mng;
	}

	/// <summary>delete CPicMng: frees the observer handle and every block.</summary>
	internal static void DeletePicMng(CPicMng* p)
	{
		Module1.Session s = Module1.Of(p);
		Module1.W((void*)s.Spec, Module1.SPEC_HANDLE, s.SpecHandle);
		Module1.FreeSpecHandle((SpecInterfaceHandleSlot*)((byte*)s.Spec + Module1.SPEC_HANDLE));
		foreach (IntPtr block in new[] {s.Mng, s.Func, s.Setting, s.Spec, s.Status})
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
		}
		Module1.s_Sessions.Remove(s);
	}

	/// <summary>Device ID of a printer the driver knows; 14 for any other.</summary>
	internal static int GetDeviceID(char* in_PrinterName, char* out_DeviceID, int in_lSize)
	{
		XElement printer = (in_PrinterName == null) ? null : Module1.FindPrinter(new string(in_PrinterName));
		if (printer == null)
		{
			return Module1.PIC_ERR_NOPRINTER;
		}
		Module1.CopyName((string)printer.Attribute("deviceId"), out_DeviceID, in_lSize);
		return 0;
	}

	/// <summary>Starts a job: prints one line with the printer and the settings it received.</summary>
	internal static int BeginPrint(CPicMng* p, int hWnd)
	{
		Module1.Session s = Module1.Of(p);
		XElement printer = Module1.PrinterOf(s);
		if (printer == null)
		{
			return Module1.PIC_ERR_NOTOPEN;
		}
		void* set = (void*)s.Setting;
		NameBuffer name = new NameBuffer();
		int paper = Module1.I(set, Module1.SET_PAPER), height = Module1.I(set, 208), width = Module1.I(set, 212);
		Module1.ue((CPicFunc*)s.Func, &name, Module1.PIC_ITEM_PAGESIZE, paper);
		for (int n = 0; paper != 256 && n < Module1.SpecCount((void*)s.Spec, Module1.PIC_ITEM_PAGESIZE); n++)
		{
			int* e = Module1.SpecEntry((void*)s.Spec, Module1.PIC_ITEM_PAGESIZE, n);
			if (e[0] == paper)
			{
				height = e[2];
				width = e[3];
			}
		}
		Console.WriteLine("PICLibNative BeginPrint printer={0} copies={1} orientation={2} source={3} paper={4} {5} {6}x{7} roll={8} media={9} quality={10} color={11} autocut={12} borderless={13} trim={14} reduceEnlarge={15}/{16} rotate={17} preview={18} hdd={19}",
			(string)printer.Attribute("queue"), Module1.I(set, 244), Module1.I(set, 304), Module1.I(set, 4), paper, new string(name.szName),
			height, width, Module1.I(set, Module1.SET_ROLL), Module1.I(set, Module1.SET_MEDIA), Module1.I(set, 484),
			Module1.I(set, 364), Module1.I(set, 664), (Module1.I(set, 64) == 2) ? "on" : "off", Module1.I(set, 1084), Module1.I(set, Module1.SET_FIT),
			Module1.I(set, Module1.SET_FIT + 24), (Module1.I(set, Module1.SET_ROTATE) == 2) ? "on" : "off", (Module1.I(set, Module1.SET_PREVIEW) == 2) ? "on" : "off", Module1.I(p, 4));
		return 0;
	}

	internal static int EndPrint(CPicMng* p)
	{
		XElement printer = Module1.PrinterOf(Module1.Of(p));
		if (printer == null)
		{
			return Module1.PIC_ERR_NOTOPEN;
		}
		Console.WriteLine("PICLibNative EndPrint printer={0}", (string)printer.Attribute("queue"));
		return 0;
	}

	/// <summary>Writes a setting item and its changed flag, then has the manager apply it (as Module1's setters do).</summary>
	private static int SetItem(CDrvSetting* p, int in_lOffset, int in_lValue)
	{
		Module1.W(p, in_lOffset, in_lValue);
		Module1.W(p, in_lOffset + 4, 1);
		return Module1.vx(*(CPicMng**)((byte*)p + Module1.SET_OWNER));
	}

	internal static int SetMediaID(CDrvSetting* p, int in_lMediaID)
	{
		return SetItem(p, Module1.SET_MEDIA, in_lMediaID);
	}

	internal static int SetRollSizeID(CDrvSetting* p, int in_lRollSizeID)
	{
		return SetItem(p, Module1.SET_ROLL, in_lRollSizeID);
	}

	internal static int SetAutoRotate(CDrvSetting* p, int in_lRotate)
	{
		return SetItem(p, Module1.SET_ROTATE, in_lRotate);
	}

	internal static int SetPreview(CDrvSetting* p, int in_lPreview)
	{
		return SetItem(p, Module1.SET_PREVIEW, in_lPreview);
	}

	/// <summary>Fit type at the item's value, the size to fit to 24 bytes on (like the paper's height).</summary>
	internal static int SetReduceEnlarge(CDrvSetting* p, int in_lFitType, int in_lSizeID)
	{
		Module1.W(p, Module1.SET_FIT + 24, in_lSizeID);
		return SetItem(p, Module1.SET_FIT, in_lFitType);
	}

	/// <summary>The driver's settings dialog: only says that it was asked for.</summary>
	internal static int PrintDialog(CDrvSetting* p)
	{
		CPicMng* mng = *(CPicMng**)((byte*)p + Module1.SET_OWNER);
		XElement printer = Module1.PrinterOf(Module1.Of(mng));
		if (printer == null)
		{
			return Module1.PIC_ERR_NOTOPEN;
		}
		Console.WriteLine("PICLibNative PrintDialog printer={0}", (string)printer.Attribute("queue"));
		return 0;
	}

	internal static int SpecGetItemCount(CDrvSpec* p, int in_lItem)
	{
		return Module1.SpecCount(p, in_lItem);
	}

	/// <summary>
	/// Entry in_num of a list that Module1 has no getter for (source, media, roll size,
	/// reduce/enlarge): values at +8 and +12, names through the manager like Module1's getters;
	/// a media's second name is its inkset's. 5 past the end.
	/// </summary>
	internal static int SpecGetItem(CDrvSpec* p, int in_lItem, int in_num, int* out_bEnable, int* out_lID, int* out_lValue1, int* out_lValue2, NameBuffer* out_Name, NameBuffer* out_SubName)
	{
		if (in_num < 0 || Module1.SpecCount(p, in_lItem) <= in_num)
		{
			return Module1.PIC_ERR_NOITEM;
		}
		int* e = Module1.SpecEntry(p, in_lItem, in_num);
		*out_lID = e[0];
		*out_bEnable = e[1];
		*out_lValue1 = e[2];
		*out_lValue2 = e[3];
		CPicMng* mng = *(CPicMng**)((byte*)p + Module1.SPEC_OWNER);
		if (in_lItem == Module1.PIC_ITEM_MEDIA)
		{
			Module1.MngGetItemString(mng, out_SubName, Module1.PIC_ITEM_INKSET, e[2]);
		}
		return Module1.MngGetItemString(mng, out_Name, in_lItem, e[0]);
	}

	/// <summary>
	/// Reads the printer's status: the status element of printers.xml, then the attributes of a
	/// status element with this queue in the file named by PICDRIVER_STATUS (when it exists),
	/// sent field by field through Module1's parser as the printer would report them.
	/// </summary>
	internal static int UpdateStatus(CPrnStatus* p)
	{
		XElement printer = Module1.PrinterOf(Module1.Of(p));
		Module1.StatusClear(p);
		if (printer == null)
		{
			return Module1.PIC_ERR_NOTOPEN;
		}
		XElement st = new XElement(printer.Element("status") ?? new XElement("status"));
		string file = Environment.GetEnvironmentVariable("PICDRIVER_STATUS");
		if (!string.IsNullOrEmpty(file) && File.Exists(file))
		{
			foreach (XElement o in XDocument.Load(file).Descendants("status").Where(x => (string)x.Attribute("queue") == (string)printer.Attribute("queue")))
			{
				foreach (XAttribute a in o.Attributes())
				{
					st.SetAttributeValue(a.Name, a.Value);
				}
			}
		}
		Func<string, int> v = name => Module1.Int(st, name, (name == "status" || name == "error") ? -1 : 0);
		if (v("status") >= 0)
		{
			Field(p, 1, v("status"));
		}
		if (v("error") >= 0)
		{
			Field(p, 2, v("error"));
		}
		Field(p, 4, ((string)st.Attribute("warnings") ?? "").Split(new[] {' ', ','}, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
		Field(p, 6, v("source"), v("activeRoll"));
		Field(p, 15, new int[v("inkCount")]);
		Field(p, 39, (v("inkset") == 1) ? 49 : (v("inkset") == 2) ? 81 : 0);
		Field(p, 40, ((v("widthDetect") == 1) ? 0x08 : 0) | ((v("hdd") == 1) ? 0x40 : 0));
		// widths go in 1/360 inch, media IDs as little-endian 16-bit values
		int w1 = (v("paperWidth") * 360 + 127) / 254, w2 = (v("paperWidth2") * 360 + 127) / 254;
		Field(p, 44, w1 & 255, w1 >> 8, w2 & 255, w2 >> 8);
		Field(p, 45, v("media") & 255, v("media") >> 8, v("media2") & 255, v("media2") >> 8);
		Field(p, 64, ((string)st.Attribute("serial") ?? "").Select(c => (int)c).ToArray());
		return 0;
	}

	private static void Field(CPrnStatus* p, int in_Header, params int[] in_Bytes)
	{
		byte[] bytes = in_Bytes.Select(b => (byte)b).ToArray();
		fixed (byte* b = bytes)
		{
			Module1.StatusParseField(p, (byte)in_Header, bytes.Length, b);
		}
	}

	internal static int StatusGetInkCartridgeCount(CPrnStatus* p)
	{
		return Module1.I(p, 1124);
	}
}
