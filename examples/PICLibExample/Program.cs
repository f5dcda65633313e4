/*
 * Exercises PICLib end to end on one printer. It initialises the library, prints the device ID,
 * opens the printer and lists its spec. It then sets copies and a page size chosen from the first
 * roll's width, reads status, and calls BeginPrint and EndPrint with nothing between. It returns 1
 * only when the open fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PICLib;

/// <summary>
/// Opens a printer through PICLib64.dll, reads its lists, sets copies and paper size and prints.
/// Usage: mono PICLibExample.exe [queue]; without one it takes the first printer of printers.xml.
/// </summary>
class Program
{
	static int Main(string[] args)
	{
		// Without an argument, printers.xml must sit next to the executable with a printer
		// element. Otherwise the lookup throws; when only the queue attribute is missing, it
		// yields null.
		string printer = (args.Length > 0) ? args[0] : (string)XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers.xml")).Root.Element("printer").Attribute("queue");
		using (CPICLib lib = new CPICLib())
		{
			lib.InitializeLibrary();
			// GetDeviceID takes the printer name itself and does not use the manager, so it needs
			// no open printer.
			Console.WriteLine("device id: {0}", lib.GetDeviceID(printer));
			if (!lib.Init(printer))
			{
				Console.WriteLine("Init({0}) failed", printer);
				return 1;
			}
			CDrvSpecIF spec = lib.DrvSpecIF;
			Console.WriteLine("sources: {0}", string.Join(", ", spec.SourceList));
			Console.WriteLine("media: {0}", string.Join(", ", spec.MediaList.Select(m => m + " (" + string.Join("/", spec.GetInksetList(m)) + ")")));
			Console.WriteLine("qualities: {0}", string.Join(", ", spec.QualityList));
			Console.WriteLine("colors: {0}", string.Join(", ", spec.ColorList));
			Console.WriteLine("page sizes: {0}", string.Join(", ", spec.PageSizeList));
			Console.WriteLine("roll sizes: {0}", string.Join(", ", spec.RollSizeList));
			Console.WriteLine("auto cut: {0}", string.Join(", ", spec.AutoCutList));
			CDrvSettingIF setting = lib.DrvSettingIF;
			setting.Copies = 2;
			// the largest page size that fits the first roll
			int rollWidth, height, width;
			spec.ToRollSizeName(spec.ToRollSizeID(spec.RollSizeList[0]), out rollWidth);
			// Last throws when no page size fits the roll width.
			setting.PageSizeID = spec.ToPageSizeID(spec.ToPageSizeListFromRollWidth(rollWidth).Last());
			Console.WriteLine("copies {0}, page size {1} ({2}x{3})", setting.Copies, spec.ToPageSizeName(setting.PageSizeID, out height, out width), height, width);
			lib.PrnStatusIF.UpdateStatus();
			Console.WriteLine("status {0}, serial {1}", lib.PrnStatusIF.StatusCode, lib.PrnStatusIF.SerialNumber);
			Console.WriteLine("BeginPrint: {0}", lib.BeginPrint(IntPtr.Zero));
			Console.WriteLine("EndPrint: {0}", lib.EndPrint());
		}
		return 0;
	}
}
