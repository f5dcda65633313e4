// Stand-in for the Office applications as a host sees them: what the host stand-in (and tests) need
// from the plain managed Word, Excel and PowerPoint, how to create one with a document open, and the
// stand-in ribbon UI that Office hands to the add-in's onLoad callback.
namespace OfficeStandIn
{
	using System;
	using System.Collections.Generic;
	using System.Drawing.Printing;
	using Core = Microsoft.Office.Core;

	/// <summary>What the host reads of a stand-in application, beside its Office interface.</summary>
	public interface IOfficeStandIn
	{
		/// <summary>"Word", "Excel" or "PowerPoint".</summary>
		string Name { get; }
		string Version { get; }
		CommandBars Bars { get; }
		/// <summary>One line per open document (name, page size), the active one marked with "*".</summary>
		IList<string> DescribeDocuments();
		/// <summary>Makes the document at index (0-based, as DescribeDocuments lists it) the active one.</summary>
		void Activate(int index);
		/// <summary>Raised with the application's own document-change event.</summary>
		event Action ActiveDocumentChanged;
		/// <summary>The lines PrintOut printed, in order.</summary>
		List<string> PrintOuts { get; }
	}

	public static class StandIns
	{
		/// <summary>Port that Word and Excel name the active printer on ("name on Ne00:").</summary>
		public const string Port = "Ne00:";

		/// <summary>
		/// Creates the stand-in of kind word, excel or powerpoint with one open document: a Word A4
		/// portrait document of 3 pages, an Excel workbook of 3 sheets on A4 paper, or a PowerPoint
		/// presentation of 4 slides.
		/// </summary>
		public static IOfficeStandIn CreateApplication(string kind, string version)
		{
			switch (kind.ToLowerInvariant())
			{
				case "word":
					WordApplication word = new WordApplication(version);
					object missing = Type.Missing;
					((WordDocument)word.Documents.Add(ref missing, ref missing, ref missing, ref missing)).Pages = 3;
					return word;
				case "excel":
					ExcelApplication excel = new ExcelApplication(version);
					excel.AddWorkbook(3);
					return excel;
				case "powerpoint":
					PowerPointApplication ppt = new PowerPointApplication(version);
					Office2000.PowerPoint.Presentation pres = ppt.Presentations.Add(Office2000.Core.MsoTriState.msoTrue);
					for (int i = 1; i <= 4; i++)
						pres.Slides.Add(i, Office2000.PowerPoint.PpSlideLayout.ppLayoutTitle);
					return ppt;
				default:
					throw new ArgumentException("kind must be word, excel or powerpoint: " + kind);
			}
		}

		/// <summary>The system's default printer (through CUPS under Mono), or "" when there is none.</summary>
		internal static string DefaultPrinter()
		{
			try
			{
				string name = new PrinterSettings().PrinterName;
				if (string.IsNullOrEmpty(name) && PrinterSettings.InstalledPrinters.Count > 0)
					name = PrinterSettings.InstalledPrinters[0];
				return name ?? "";
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>When a test sets it, every PrintOut fails with this message, as Office does on a printer error.</summary>
		public static string PrintError;

		/// <summary>Records a PrintOut and prints its one line to stdout.</summary>
		internal static void Printed(IOfficeStandIn app, string line)
		{
			if (PrintError != null)
				throw new System.Runtime.InteropServices.COMException(PrintError);
			app.PrintOuts.Add(line);
			Console.WriteLine(line);
			Console.Out.Flush();
		}

		internal static int Int(object value, int missing)
		{
			return value == null || value == Type.Missing ? missing : Convert.ToInt32(value);
		}
	}

	/// <summary>The ribbon UI Office passes to onLoad; an invalidation tells the listener which control to refresh.</summary>
	public class RibbonUI : Core.IRibbonUI
	{
		/// <summary>Raised with the control id, or with null when every control is to be refreshed.</summary>
		public event Action<string> Invalidated;

		public void InvalidateControl(string ControlID)
		{
			if (Invalidated != null)
				Invalidated(ControlID);
		}

		public void Invalidate()
		{
			if (Invalidated != null)
				Invalidated(null);
		}
	}

	/// <summary>The control Office passes to a ribbon callback.</summary>
	public class RibbonControl : Core.IRibbonControl
	{
		public RibbonControl(string id)
		{
			Id = id;
		}

		public string Id { get; private set; }
	}
}
