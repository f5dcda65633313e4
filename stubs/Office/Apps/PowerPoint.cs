// Stand-in for PowerPoint (Office2000.PowerPoint, the product's own declarations in 002): a plain
// managed application with presentations of slides, their page setup in points and their print
// options (printer, range type and ranges, output, frames, colour, background), and a PrintOut that
// prints one line to stdout.
namespace OfficeStandIn
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using Core9 = Office2000.Core;
	using PP = Office2000.PowerPoint;

	public class PowerPointApplication : PP.Application, IOfficeStandIn
	{
		private readonly PowerPointPresentations m_Presentations;
		private PowerPointPresentation m_Active;

		public PowerPointApplication(string version)
		{
			Version = version;
			Bars = new CommandBars("Menu Bar");
			m_Presentations = new PowerPointPresentations(this);
			PrintOuts = new List<string>();
		}

		public event PP.EApplication_WindowActivateEventHandler WindowActivate;
		public event Action ActiveDocumentChanged;

		public string Name
		{
			get { return "PowerPoint"; }
		}
		public CommandBars Bars { get; private set; }
		public List<string> PrintOuts { get; private set; }

		public PP.Presentations Presentations
		{
			get { return m_Presentations; }
		}
		public PP.Presentation ActivePresentation
		{
			get
			{
				if (m_Active == null)
					throw new COMException("Application (unknown member) : Invalid request.  There is no active presentation.");
				return m_Active;
			}
		}
		public Core9.CommandBars CommandBars
		{
			get { return Bars; }
		}
		public string Version { get; private set; }

		public IList<string> DescribeDocuments()
		{
			List<string> lines = new List<string>();
			foreach (PowerPointPresentation pres in m_Presentations.Items)
				lines.Add((pres == m_Active ? "* " : "  ") + string.Format(CultureInfo.InvariantCulture, "{0}: {1:0.0} x {2:0.0} mm, {3} slide(s)",
					pres.Name, pres.PageSetup.SlideWidth * 25.4f / 72f, pres.PageSetup.SlideHeight * 25.4f / 72f, pres.Slides.Count));
			return lines;
		}

		/// <summary>Makes the presentation's window the active one.</summary>
		public void Activate(int index)
		{
			m_Active = m_Presentations.Items[index];
			if (WindowActivate != null)
				WindowActivate(m_Active, new PowerPointWindow());
			if (ActiveDocumentChanged != null)
				ActiveDocumentChanged();
		}
	}

	public class PowerPointWindow : PP.DocumentWindow
	{
	}

	/// <summary>A collection with PowerPoint's 1-based index over a list.</summary>
	public abstract class StandInList<T>
	{
		internal readonly List<T> Items = new List<T>();

		public IEnumerator GetEnumerator()
		{
			return Items.ToArray().GetEnumerator();
		}
		public object _Index(int index)
		{
			return Items[index - 1];
		}
		public int Count
		{
			get { return Items.Count; }
		}
	}

	public class PowerPointPresentations : StandInList<PowerPointPresentation>, PP.Presentations
	{
		private readonly PowerPointApplication m_App;

		internal PowerPointPresentations(PowerPointApplication app)
		{
			m_App = app;
		}

		public PP.Application Application
		{
			get { return m_App; }
		}
		public object Parent
		{
			get { return m_App; }
		}
		public PP.Presentation Item(object index)
		{
			// A name that matches no presentation gives null here, unlike PowerPoint, which raises
			// an error for an unknown item.
			return index is string ? Items.Find(pres => pres.Name == (string)index) : Items[Convert.ToInt32(index) - 1];
		}
		/// <summary>A new presentation has no slides and a 10 x 7.5 inch page; with a window it becomes the active one.</summary>
		public PP.Presentation Add(Core9.MsoTriState WithWindow)
		{
			PowerPointPresentation pres = new PowerPointPresentation(m_App, "Presentation" + (Items.Count + 1));
			Items.Add(pres);
			if (WithWindow != Core9.MsoTriState.msoFalse)
				m_App.Activate(Items.Count - 1);
			return pres;
		}
		public PP.Presentation Open(string FileName, Core9.MsoTriState ReadOnly, Core9.MsoTriState Untitled, Core9.MsoTriState WithWindow)
		{
			// Open always throws in this stub, whatever the file, where PowerPoint opens the file
			// and returns its presentation.
			throw new COMException("The stand-in opens no files: " + FileName);
		}
	}

	public class PowerPointPresentation : PP.Presentation
	{
		private readonly PowerPointApplication m_App;
		private readonly PowerPointSlides m_Slides = new PowerPointSlides();
		private readonly PowerPointPageSetup m_PageSetup;
		private readonly PowerPointPrintOptions m_PrintOptions;

		internal PowerPointPresentation(PowerPointApplication app, string name)
		{
			m_App = app;
			Name = name;
			m_PageSetup = new PowerPointPageSetup(app, this);
			m_PrintOptions = new PowerPointPrintOptions(app, this);
		}

		public string Name { get; private set; }
		public PP.Slides Slides
		{
			get { return m_Slides; }
		}
		public PP.PageSetup PageSetup
		{
			get { return m_PageSetup; }
		}
		public PP.PrintOptions PrintOptions
		{
			get { return m_PrintOptions; }
		}

		/// <summary>From/To of -1 print what PrintOptions.RangeType and Ranges say; Copies of 0 prints NumberOfCopies.</summary>
		public void PrintOut(int From, int To, string PrintToFile, int Copies, Core9.MsoTriState Collate)
		{
			// PrintToFile and Collate are ignored here, unlike PowerPoint, which can print to the
			// named file and collate the copies.
			string range;
			if (From != -1 || To != -1)
				range = "slides " + From + "-" + To;
			else
			{
				range = m_PrintOptions.RangeType.ToString();
				if (m_PrintOptions.RangeType == PP.PpPrintRangeType.ppPrintSlideRange)
				{
					List<string> parts = new List<string>();
					foreach (PowerPointPrintRange r in m_PrintOptions.Items.Items)
						parts.Add(r.Start == r.End ? r.Start.ToString() : r.Start + "-" + r.End);
					range += " " + string.Join(",", parts.ToArray());
				}
			}
			StandIns.Printed(m_App, "PowerPoint PrintOut " + Name + ": printer=" + m_PrintOptions.ActivePrinter
				+ ", copies=" + (Copies != 0 ? Copies : m_PrintOptions.NumberOfCopies) + ", range=" + range);
		}
	}

	public class PowerPointSlide : PP.Slide
	{
		internal PowerPointSlide(PP.PpSlideLayout layout)
		{
			Layout = layout;
		}

		public PP.PpSlideLayout Layout { get; private set; }
	}

	public class PowerPointSlides : StandInList<PowerPointSlide>, PP.Slides
	{
		public PP.Slide Add(int Index, PP.PpSlideLayout Layout)
		{
			PowerPointSlide slide = new PowerPointSlide(Layout);
			// An out-of-range Index is clamped rather than rejected: with 2 slides, Index 9
			// inserts at position 3 and Index 0 at position 1, where PowerPoint raises an error
			// for an index outside 1 to Count + 1.
			Items.Insert(Math.Min(Math.Max(Index, 1), Items.Count + 1) - 1, slide);
			return slide;
		}
	}

	public class PowerPointPageSetup : PP.PageSetup
	{
		internal PowerPointPageSetup(PowerPointApplication app, PowerPointPresentation parent)
		{
			Application = app;
			Parent = parent;
			FirstSlideNumber = 1;
			SlideWidth = 720;
			SlideHeight = 540;
		}

		public PP.Application Application { get; private set; }
		public object Parent { get; private set; }
		public int FirstSlideNumber { get; set; }
		public float SlideHeight { get; set; }
		public float SlideWidth { get; set; }
		/// <summary>
		/// SlideSize and the two orientations are plain stored values here; in PowerPoint, setting
		/// SlideSize or SlideOrientation also changes SlideWidth and SlideHeight.
		/// </summary>
		public PP.PpSlideSizeType SlideSize { get; set; }
		public Core9.MsoOrientation NotesOrientation { get; set; }
		public Core9.MsoOrientation SlideOrientation { get; set; }
	}

	public class PowerPointPrintOptions : PP.PrintOptions
	{
		internal readonly PowerPointPrintRanges Items;

		internal PowerPointPrintOptions(PowerPointApplication app, PowerPointPresentation parent)
		{
			Application = app;
			Parent = parent;
			Items = new PowerPointPrintRanges(app, this);
			ActivePrinter = StandIns.DefaultPrinter();
			RangeType = PP.PpPrintRangeType.ppPrintAll;
			OutputType = PP.PpPrintOutputType.ppPrintOutputSlides;
			PrintColorType = (PP.PpPrintColorType)1;
			NumberOfCopies = 1;
			Collate = FrameSlides = PrintHiddenSlides = PrintFontsAsGraphics = Core9.MsoTriState.msoFalse;
			FitToPage = PrintInBackground = Core9.MsoTriState.msoTrue;
			SlideShowName = "";
		}

		public PP.Application Application { get; private set; }
		public PP.PpPrintColorType PrintColorType { get; set; }
		public Core9.MsoTriState Collate { get; set; }
		public Core9.MsoTriState FitToPage { get; set; }
		public Core9.MsoTriState FrameSlides { get; set; }
		public int NumberOfCopies { get; set; }
		public PP.PpPrintOutputType OutputType { get; set; }
		public object Parent { get; private set; }
		public Core9.MsoTriState PrintHiddenSlides { get; set; }
		public Core9.MsoTriState PrintInBackground { get; set; }
		public PP.PpPrintRangeType RangeType { get; set; }
		public PP.PrintRanges Ranges
		{
			get { return Items; }
		}
		public Core9.MsoTriState PrintFontsAsGraphics { get; set; }
		public string SlideShowName { get; set; }
		public string ActivePrinter { get; set; }
		public PP.PpPrintHandoutOrder HandoutOrder { get; set; }
	}

	public class PowerPointPrintRanges : StandInList<PowerPointPrintRange>, PP.PrintRanges
	{
		private readonly PowerPointApplication m_App;
		private readonly PowerPointPrintOptions m_Parent;

		internal PowerPointPrintRanges(PowerPointApplication app, PowerPointPrintOptions parent)
		{
			m_App = app;
			m_Parent = parent;
		}

		public PP.PrintRange Add(int Start, int End)
		{
			PowerPointPrintRange range = new PowerPointPrintRange(this, Start, End);
			Items.Add(range);
			return range;
		}
		public PP.Application Application
		{
			get { return m_App; }
		}
		public void ClearAll()
		{
			Items.Clear();
		}
		public PP.PrintRange Item(int index)
		{
			return Items[index - 1];
		}
		public object Parent
		{
			get { return m_Parent; }
		}
	}

	public class PowerPointPrintRange : PP.PrintRange
	{
		private readonly PowerPointPrintRanges m_Parent;

		internal PowerPointPrintRange(PowerPointPrintRanges parent, int start, int end)
		{
			m_Parent = parent;
			Start = start;
			End = end;
		}

		public PP.Application Application
		{
			get { return m_Parent.Application; }
		}
		public object Parent
		{
			get { return m_Parent; }
		}
		public int Start { get; private set; }
		public int End { get; private set; }
		public void Delete()
		{
			m_Parent.Items.Remove(this);
		}
	}
}
