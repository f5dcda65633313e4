// Stand-in for Excel's type library (Microsoft.Office.Interop.Excel, and Office2000.Excel as the
// product names it for Excel 2000): declarations only, of the members the add-in calls, shaped like
// the interop assembly.
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.Office.Core;

	public enum XlPageOrientation
	{
		xlPortrait = 1,
		xlLandscape = 2
	}

	// The value is read as the driver's page size number.
	public enum XlPaperSize
	{
		xlPaperA4 = 9
	}

	/// <summary>Raised when a workbook becomes the active one (AppEvents).</summary>
	public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);

	[ComImport, Guid("000208D5-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Application
	{
		event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
		[DispId(0x131)] Range ActiveCell { get; }
		[DispId(0x132)] string ActivePrinter { get; set; }
		[DispId(0x134)] Workbook ActiveWorkbook { get; }
		[DispId(0x188)] string Version { get; }
		[DispId(0x2f7)] Window ActiveWindow { get; }
		// Typed with the Office 2000 set, which extends Microsoft.Office.Core.CommandBars, so that the bars
		// serve both the Office 2000 callers and those of the later set.
		[DispId(0x59f)] Office2000.Core.CommandBars CommandBars { get; }
		[DispId(0x6a9)] LanguageSettings LanguageSettings { get; }
	}

	[ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Workbook
	{
		[DispId(0x133)] object ActiveSheet { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1e5)] Sheets Sheets { get; }
		[DispId(0x6ec)] void PrintOut([In, Optional] object From, [In, Optional] object To, [In, Optional] object Copies, [In, Optional] object Preview, [In, Optional] object ActivePrinter, [In, Optional] object PrintToFile, [In, Optional] object Collate, [In, Optional] object PrToFileName);
	}

	[ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Sheets : System.Collections.IEnumerable
	{
		[DispId(0x76)] int Count { get; }
		[DispId(0x6ec)] void PrintOut([In, Optional] object From, [In, Optional] object To, [In, Optional] object Copies, [In, Optional] object Preview, [In, Optional] object ActivePrinter, [In, Optional] object PrintToFile, [In, Optional] object Collate, [In, Optional] object PrToFileName);
	}

	[ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Worksheet
	{
		[DispId(0x3e6)] PageSetup PageSetup { get; }
	}

	[ComImport, Guid("00020893-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Window
	{
		[DispId(0x290)] Sheets SelectedSheets { get; }
	}

	[ComImport, Guid("000208B4-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface PageSetup
	{
		[DispId(0x86)] XlPageOrientation Orientation { get; set; }
		[DispId(0x297)] object Zoom { get; set; }
		[DispId(0x3a4)] object FitToPagesTall { get; set; }
		[DispId(0x3a5)] object FitToPagesWide { get; set; }
		[DispId(0x3ef)] XlPaperSize PaperSize { get; set; }
	}

	[ComImport, Guid("00020846-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Range
	{
	}
}

namespace Office2000.Excel
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Excel 2000's application is reached through the later set's declaration, which it extends.
	/// </summary>
	[ComImport, Guid("000208D5-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Application : Microsoft.Office.Interop.Excel.Application
	{
	}
}
