// Stand-in for Word's type library as the product names it (Office2000.Word): declarations only, of
// the members the add-in calls, shaped like the interop assembly.
namespace Office2000.Word
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Word also defines wdPrintSelection = 1 and wdPrintFromTo = 3, which this stub leaves out.
	/// </summary>
	public enum WdPrintOutRange
	{
		wdPrintAllDocument = 0,
		wdPrintCurrentPage = 2,
		wdPrintRangeOfPages = 4
	}

	public enum WdOrientation
	{
		wdOrientPortrait = 0,
		wdOrientLandscape = 1
	}

	public enum WdBuiltInProperty
	{
		wdPropertyPages = 14
	}

	/// <summary>Raised when a document is opened, created or made active (ApplicationEvents2).</summary>
	public delegate void ApplicationEvents2_DocumentChangeEventHandler();

	[ComImport, Guid("00020970-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Application
	{
		event ApplicationEvents2_DocumentChangeEventHandler DocumentChange;
		[DispId(3)] Document ActiveDocument { get; }
		[DispId(6)] Documents Documents { get; }
		[DispId(0x18)] string Version { get; }
		[DispId(0x39)] Office2000.Core.CommandBars CommandBars { get; }
		[DispId(0x42)] string ActivePrinter { get; set; }
		[DispId(0x1a)] object WordBasic { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x173)] float MillimetersToPoints([In] float Millimeters);
		[DispId(0x177)] float PointsToMillimeters([In] float Points);
	}

	[ComImport, Guid("0002096C-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Documents
	{
		[DispId(2)] int Count { get; }
		[DispId(14)] Document Add([In, Optional] ref object Template, [In, Optional] ref object NewTemplate, [In, Optional] ref object DocumentType, [In, Optional] ref object Visible);
	}

	[ComImport, Guid("0002096B-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface Document
	{
		[DispId(1000)] object BuiltInDocumentProperties { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x3b)] Office2000.Core.CommandBars CommandBars { get; }
		[DispId(0x44d)] PageSetup PageSetup { get; set; }
		[DispId(0x1bd)] void PrintOut([In, Optional] ref object Background, [In, Optional] ref object Append, [In, Optional] ref object Range, [In, Optional] ref object OutputFileName, [In, Optional] ref object From, [In, Optional] ref object To, [In, Optional] ref object Item, [In, Optional] ref object Copies, [In, Optional] ref object Pages, [In, Optional] ref object PageType, [In, Optional] ref object PrintToFile, [In, Optional] ref object Collate, [In, Optional] ref object ActivePrinterMacGX, [In, Optional] ref object ManualDuplexPrint, [In, Optional] ref object PrintZoomColumn, [In, Optional] ref object PrintZoomRow, [In, Optional] ref object PrintZoomPaperWidth, [In, Optional] ref object PrintZoomPaperHeight);
	}

	[ComImport, Guid("00020971-0000-0000-C000-000000000046"), TypeLibType((short)0x10c0)]
	public interface PageSetup
	{
		[DispId(100)] float TopMargin { get; set; }
		[DispId(0x65)] float BottomMargin { get; set; }
		[DispId(0x66)] float LeftMargin { get; set; }
		[DispId(0x67)] float RightMargin { get; set; }
		[DispId(0x69)] float PageWidth { get; set; }
		[DispId(0x6a)] float PageHeight { get; set; }
		[DispId(0x6b)] WdOrientation Orientation { get; set; }
	}
}
