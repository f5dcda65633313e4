// Stand-in for Excel (Office2000.Excel / Microsoft.Office.Interop.Excel): a plain managed application
// with workbooks of sheets whose page setup keeps paper size and orientation, the UI language, the
// menu bar's File > Print item (disabled while a cell is edited), and PrintOut on the workbook or the
// selected sheets printing one line to stdout.
namespace OfficeStandIn
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Core = Microsoft.Office.Core;
	using Core9 = Office2000.Core;
	using XL = Microsoft.Office.Interop.Excel;

	public class ExcelApplication : Office2000.Excel.Application, IOfficeStandIn
	{
		private readonly List<ExcelWorkbook> m_Workbooks = new List<ExcelWorkbook>();
		private ExcelWorkbook m_Active;
		private string m_ActivePrinter;

		public ExcelApplication(string version)
		{
			Version = version;
			Bars = new CommandBars("Worksheet Menu Bar");
			ActivePrinter = StandIns.DefaultPrinter();
			LanguageSettings = new LanguageSettings(CultureInfo.CurrentUICulture.LCID);
			PrintOuts = new List<string>();
		}

		public event XL.AppEvents_WorkbookActivateEventHandler WorkbookActivate;
		public event Action ActiveDocumentChanged;

		public string Name
		{
			get { return "Excel"; }
		}
		public CommandBars Bars { get; private set; }
		public List<string> PrintOuts { get; private set; }
		public IList<ExcelWorkbook> Workbooks
		{
			get { return m_Workbooks.AsReadOnly(); }
		}
		/// <summary>While a cell is being edited, the menu bar's File > Print item is disabled.</summary>
		public bool CellEditing
		{
			get { return !Bars.PrintItem.Enabled; }
			set { Bars.PrintItem.Enabled = !value; }
		}

		/// <summary>No cell is modelled.</summary>
		public XL.Range ActiveCell
		{
			// ActiveCell is always null in this stub, unlike Excel, which gives the active cell's
			// Range while a worksheet is active.
			get { return null; }
		}
		/// <summary>"name on port"; a bare name is given the port, as Excel reports it.</summary>
		public string ActivePrinter
		{
			get { return m_ActivePrinter; }
			set { m_ActivePrinter = value.Length == 0 || value.Contains(" on ") ? value : value + " on " + StandIns.Port; }
		}
		/// <summary>Null while no workbook is open.</summary>
		public XL.Workbook ActiveWorkbook
		{
			get { return m_Active; }
		}
		public string Version { get; private set; }
		public XL.Window ActiveWindow
		{
			get { return m_Active == null ? null : new ExcelWindow(m_Active); }
		}
		public Core9.CommandBars CommandBars
		{
			get { return Bars; }
		}
		public Core.LanguageSettings LanguageSettings { get; private set; }

		/// <summary>Opens a new workbook of sheets on A4 paper, portrait, the first one active and selected.</summary>
		public ExcelWorkbook AddWorkbook(int sheets)
		{
			ExcelWorkbook book = new ExcelWorkbook(this, "Book" + (m_Workbooks.Count + 1), sheets);
			m_Workbooks.Add(book);
			Activate(m_Workbooks.Count - 1);
			return book;
		}

		public IList<string> DescribeDocuments()
		{
			List<string> lines = new List<string>();
			foreach (ExcelWorkbook book in m_Workbooks)
				foreach (ExcelWorksheet sheet in book.Items)
					lines.Add((book == m_Active && sheet == book.ActiveSheet ? "* " : "  ") + book.Name + " / " + sheet.Name + ": paper size "
						+ sheet.PageSetup.PaperSize + " (" + (int)sheet.PageSetup.PaperSize + "), " + (sheet.PageSetup.Orientation == XL.XlPageOrientation.xlPortrait ? "portrait" : "landscape"));
			return lines;
		}

		/// <summary>index counts sheets across the workbooks, as DescribeDocuments lists them.</summary>
		public void Activate(int index)
		{
			foreach (ExcelWorkbook book in m_Workbooks)
			{
				if (index < book.Items.Count)
				{
					book.ActiveSheet = book.Items[index];
					book.Selected = new List<ExcelWorksheet> { book.Items[index] };
					m_Active = book;
					break;
				}
				index -= book.Items.Count;
			}
			if (WorkbookActivate != null)
				WorkbookActivate(m_Active);
			if (ActiveDocumentChanged != null)
				ActiveDocumentChanged();
		}

		internal void PrintSheets(string what, List<ExcelWorksheet> sheets, object Copies, object ActivePrinter)
		{
			// A sheet that is not fitted to pages (Zoom not false) is named with its zoom.
			List<string> names = sheets.ConvertAll(sheet => sheet.Name + (sheet.PageSetup.Zoom is bool ? "" : " at zoom " + sheet.PageSetup.Zoom + "%"));
			string printer = ActivePrinter as string;
			StandIns.Printed(this, "Excel PrintOut " + m_Active.Name + ": printer=" + (string.IsNullOrEmpty(printer) ? m_ActivePrinter : printer)
				+ ", copies=" + StandIns.Int(Copies, 1) + ", range=" + what + " " + string.Join(",", names.ToArray()));
		}
	}

	public class ExcelWorkbook : XL.Workbook
	{
		private readonly ExcelApplication m_App;
		internal readonly List<ExcelWorksheet> Items = new List<ExcelWorksheet>();
		internal List<ExcelWorksheet> Selected;

		internal ExcelWorkbook(ExcelApplication app, string name, int sheets)
		{
			m_App = app;
			Name = name;
			for (int i = 1; i <= sheets; i++)
				Items.Add(new ExcelWorksheet("Sheet" + i));
			ActiveSheet = Items[0];
			Selected = new List<ExcelWorksheet> { Items[0] };
		}

		public string Name { get; private set; }
		public object ActiveSheet { get; internal set; }
		public XL.Sheets Sheets
		{
			get { return new ExcelSheets(m_App, "workbook", Items); }
		}
		internal XL.Sheets SelectedSheets
		{
			get { return new ExcelSheets(m_App, "selected sheets", Selected); }
		}

		public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter, object PrintToFile, object Collate, object PrToFileName)
		{
			// Only Copies and ActivePrinter reach the printed line; unlike Excel, which prints
			// only pages From through To, shows a preview or prints to a file when asked, this
			// stub ignores those arguments.
			m_App.PrintSheets("workbook", Items, Copies, ActivePrinter);
		}
	}

	public class ExcelSheets : XL.Sheets
	{
		private readonly ExcelApplication m_App;
		private readonly string m_What;
		private readonly List<ExcelWorksheet> m_Sheets;

		internal ExcelSheets(ExcelApplication app, string what, List<ExcelWorksheet> sheets)
		{
			m_App = app;
			m_What = what;
			m_Sheets = sheets;
		}

		public int Count
		{
			get { return m_Sheets.Count; }
		}

		public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter, object PrintToFile, object Collate, object PrToFileName)
		{
			// As with the workbook's PrintOut, From, To, Preview, PrintToFile, Collate and
			// PrToFileName have no effect in this stub.
			m_App.PrintSheets(m_What, m_Sheets, Copies, ActivePrinter);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_Sheets.GetEnumerator();
		}
	}

	public class ExcelWorksheet : XL.Worksheet
	{
		internal ExcelWorksheet(string name)
		{
			Name = name;
			PageSetup = new ExcelPageSetup();
		}

		public string Name { get; private set; }
		public XL.PageSetup PageSetup { get; private set; }
	}

	public class ExcelPageSetup : XL.PageSetup
	{
		internal ExcelPageSetup()
		{
			Orientation = XL.XlPageOrientation.xlPortrait;
			Zoom = 100;
			FitToPagesTall = 1;
			FitToPagesWide = 1;
			PaperSize = XL.XlPaperSize.xlPaperA4;
		}

		public XL.XlPageOrientation Orientation { get; set; }
		public object Zoom { get; set; }
		public object FitToPagesTall { get; set; }
		public object FitToPagesWide { get; set; }
		public XL.XlPaperSize PaperSize { get; set; }
	}

	public class ExcelWindow : XL.Window
	{
		private readonly ExcelWorkbook m_Book;

		internal ExcelWindow(ExcelWorkbook book)
		{
			m_Book = book;
		}

		public XL.Sheets SelectedSheets
		{
			get { return m_Book.SelectedSheets; }
		}
	}

	public class LanguageSettings : Core.LanguageSettings
	{
		private readonly int m_UILanguage;

		internal LanguageSettings(int uiLanguage)
		{
			m_UILanguage = uiLanguage;
		}

		public int get_LanguageID(Core.MsoAppLanguageID Id)
		{
			// Id is ignored, so every language ID asked for gives the current UI culture's LCID,
			// while Office answers install, user-interface, help and other IDs separately.
			return m_UILanguage;
		}
	}
}
