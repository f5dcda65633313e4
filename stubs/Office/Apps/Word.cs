// Stand-in for Word (Office2000.Word): a plain managed application whose documents keep their page
// setup in points and a page count, with the active printer as "name on port", the WordBasic object
// (FilePrintSetup, reached by late binding), and a PrintOut that prints one line to stdout.
namespace OfficeStandIn
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Core9 = Office2000.Core;
	using W = Office2000.Word;

	public class WordApplication : W.Application, IOfficeStandIn
	{
		private readonly WordDocuments m_Documents;
		private WordDocument m_Active;
		private string m_ActivePrinter;

		public WordApplication(string version)
		{
			Version = version;
			Bars = new CommandBars("Menu Bar");
			ActivePrinter = StandIns.DefaultPrinter();
			WordBasic = new WordBasic(this);
			m_Documents = new WordDocuments(this);
			PrintOuts = new List<string>();
		}

		public event W.ApplicationEvents2_DocumentChangeEventHandler DocumentChange;
		public event Action ActiveDocumentChanged;

		public string Name
		{
			get { return "Word"; }
		}
		public CommandBars Bars { get; private set; }
		public List<string> PrintOuts { get; private set; }

		public W.Document ActiveDocument
		{
			get
			{
				if (m_Active == null)
					throw new COMException("This command is not available because no document is open.");
				return m_Active;
			}
		}
		public W.Documents Documents
		{
			get { return m_Documents; }
		}
		public string Version { get; private set; }
		public Core9.CommandBars CommandBars
		{
			get { return Bars; }
		}
		/// <summary>"name on port"; a bare name is given the port, as Word reports it.</summary>
		public string ActivePrinter
		{
			get { return m_ActivePrinter; }
			set { m_ActivePrinter = value.Length == 0 || value.Contains(" on ") ? value : value + " on " + StandIns.Port; }
		}
		public object WordBasic { get; private set; }

		public float MillimetersToPoints(float Millimeters)
		{
			return Millimeters * 72f / 25.4f;
		}
		public float PointsToMillimeters(float Points)
		{
			return Points * 25.4f / 72f;
		}

		public IList<string> DescribeDocuments()
		{
			List<string> lines = new List<string>();
			foreach (WordDocument doc in m_Documents.Items)
				lines.Add((doc == m_Active ? "* " : "  ") + doc.Describe());
			return lines;
		}

		public void Activate(int index)
		{
			m_Active = m_Documents.Items[index];
			if (DocumentChange != null)
				DocumentChange();
			if (ActiveDocumentChanged != null)
				ActiveDocumentChanged();
		}
	}

	/// <summary>Word's WordBasic object, which the add-in reaches by Type.InvokeMember with named arguments.</summary>
	public class WordBasic
	{
		private readonly WordApplication m_App;

		internal WordBasic(WordApplication app)
		{
			m_App = app;
		}

		/// <summary>Makes Printer Word's active printer; the system default printer is not touched.</summary>
		public void FilePrintSetup(object Printer, object DoNotSetAsSysDefault)
		{
			m_App.ActivePrinter = (string)Printer;
		}
	}

	public class WordDocuments : W.Documents, IEnumerable
	{
		private readonly WordApplication m_App;
		internal readonly List<WordDocument> Items = new List<WordDocument>();
		private int m_Made;

		internal WordDocuments(WordApplication app)
		{
			m_App = app;
		}

		public int Count
		{
			get { return Items.Count; }
		}

		/// <summary>Opens a new one-page A4 portrait document and makes it the active one.</summary>
		public W.Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			WordDocument doc = new WordDocument(m_App, "Document" + (++m_Made));
			Items.Add(doc);
			m_App.Activate(Items.Count - 1);
			return doc;
		}

		public IEnumerator GetEnumerator()
		{
			return Items.ToArray().GetEnumerator();
		}
	}

	public class WordDocument : W.Document
	{
		private readonly WordApplication m_App;
		private readonly WordPageSetup m_PageSetup;

		internal WordDocument(WordApplication app, string name)
		{
			m_App = app;
			Name = name;
			Pages = 1;
			m_PageSetup = new WordPageSetup(app);
		}

		public string Name { get; private set; }
		/// <summary>The document's page count, as its built-in property "Number of Pages" gives it.</summary>
		public int Pages { get; set; }

		public object BuiltInDocumentProperties
		{
			get { return new DocumentProperties(this); }
		}
		public Core9.CommandBars CommandBars
		{
			get { return m_App.CommandBars; }
		}
		/// <summary>Setting it takes over the given page setup's values.</summary>
		public W.PageSetup PageSetup
		{
			get { return m_PageSetup; }
			set
			{
				m_PageSetup.Orientation = value.Orientation;
				m_PageSetup.PageWidth = value.PageWidth;
				m_PageSetup.PageHeight = value.PageHeight;
				m_PageSetup.TopMargin = value.TopMargin;
				m_PageSetup.BottomMargin = value.BottomMargin;
				m_PageSetup.LeftMargin = value.LeftMargin;
				m_PageSetup.RightMargin = value.RightMargin;
			}
		}

		public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
		{
			string range = ((W.WdPrintOutRange)StandIns.Int(Range, 0)).ToString();
			if (Pages != null && Pages != Type.Missing)
				range += " " + Pages;
			StandIns.Printed(m_App, "Word PrintOut " + Name + ": printer=" + m_App.ActivePrinter + ", copies=" + StandIns.Int(Copies, 1) + ", range=" + range);
		}

		internal string Describe()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1:0.0} x {2:0.0} mm, {3}, {4} page(s)", Name,
				m_App.PointsToMillimeters(m_PageSetup.PageWidth), m_App.PointsToMillimeters(m_PageSetup.PageHeight),
				m_PageSetup.Orientation == W.WdOrientation.wdOrientPortrait ? "portrait" : "landscape", Pages);
		}
	}

	/// <summary>Page setup in points; changing the orientation swaps width and height, as Word does.</summary>
	public class WordPageSetup : W.PageSetup
	{
		private W.WdOrientation m_Orientation = W.WdOrientation.wdOrientPortrait;

		internal WordPageSetup(WordApplication app)
		{
			PageWidth = app.MillimetersToPoints(210);
			PageHeight = app.MillimetersToPoints(297);
			TopMargin = BottomMargin = LeftMargin = RightMargin = 72;
		}

		public float TopMargin { get; set; }
		public float BottomMargin { get; set; }
		public float LeftMargin { get; set; }
		public float RightMargin { get; set; }
		public float PageWidth { get; set; }
		public float PageHeight { get; set; }
		public W.WdOrientation Orientation
		{
			get { return m_Orientation; }
			set
			{
				if (value != m_Orientation)
				{
					float width = PageWidth;
					PageWidth = PageHeight;
					PageHeight = width;
				}
				m_Orientation = value;
			}
		}
	}

	/// <summary>A document's built-in properties; only the page count is kept.</summary>
	public class DocumentProperties : Core9.DocumentProperties
	{
		private readonly WordDocument m_Document;

		internal DocumentProperties(WordDocument document)
		{
			m_Document = document;
		}

		public Core9.DocumentProperty this[object Index]
		{
			get
			{
				if (Index is string ? (string)Index == "Number of Pages" : Convert.ToInt32(Index) == (int)W.WdBuiltInProperty.wdPropertyPages)
					return new DocumentProperty { Value = m_Document.Pages };
				throw new ArgumentException("Invalid procedure call or argument", "Index");
			}
		}
	}

	public class DocumentProperty : Core9.DocumentProperty
	{
		public object Value { get; set; }
	}
}
