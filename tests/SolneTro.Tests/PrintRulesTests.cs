/*
 * Checks the rules the print job depends on, mostly through Word's PrintDlg, which OpenPrintDlg
 * opens and hands to a callback to inspect. WithStatus writes a one-queue status file and points
 * PICDRIVER_STATUS at it while an action runs, so the dialog lists printer errors. Other tests
 * edit the settings file, set page sizes in points and fill the page-range dialog. They also call
 * PrintDlg and FitToUserSizeDlg methods by reflection to read computed sizes and box behavior.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeStandIn;
using SolneTro.Properties;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>The rules the print job rests on: printer status, sizes, ranges, layouts and the settings file's options.</summary>
	public class PrintRulesTests
	{
		/// <summary>Runs with the driver stand-in reporting this status for SC-T5100.</summary>
		static void WithStatus(string attributes, Action action)
		{
			// The variable is cleared and the file deleted in finally, so later tests see no
			// status even if the action throws.
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<s><status queue=\"SC-T5100\" " + attributes + "/></s>");
			Environment.SetEnvironmentVariable("PICDRIVER_STATUS", file);
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable("PICDRIVER_STATUS", null);
				File.Delete(file);
			}
		}

		/// <summary>Opens PrintDlg in Word, hands it to look (which may press OK) and closes it.</summary>
		static string OpenPrintDlg(Action<Form> look, out List<string> shown)
		{
			using (AddIn addin = new AddIn("word", "15.0"))
			{
				string output;
				shown = addin.Click(Resources.ID_PRINT_BUTTON, dlg =>
				{
					if (dlg is PrintDlg)
						look(dlg);
					// Returning false lets Modal close PrintDlg once look has run.
					return false;
				}, out output);
				return output;
			}
		}

		[Fact]
		public void PrinterErrorsAreListedAndStopPrinting()
		{
			var cases = new Dictionary<ErrorCodeValue, string>
			{
				{ ErrorCodeValue.ink_error, Resources.IDS_ERROR_INK_EMPTY },
				{ ErrorCodeValue.no_paper, Resources.IDS_ERROR_PAPER_EMPTY },
				{ ErrorCodeValue.cartrige_error, Resources.IDS_ERROR_CARTRIDGE_ERROR },
				{ ErrorCodeValue.mainte_tank_full, Resources.IDS_ERROR_MAINTENANCE_CARTRIDGE },
				{ ErrorCodeValue.paper_cut_error, Resources.IDS_ERROR_OTHER },
			};
			// Each error code gets its own status file. Each run checks that the mapped message is
			// listed and that OK is disabled, so printing is blocked. A paper cut error falls
			// under the general message.
			foreach (var error in cases)
				WithStatus("status=\"" + (int)StatusCodeValue.error + "\" error=\"" + (int)error.Key + "\"", () =>
				{
					string listed = null;
					List<string> shown;
					// Each item is joined as "text|" so a message can be matched up to its end,
					// and OK's Enabled state follows the list.
					OpenPrintDlg(dlg => listed = string.Concat( Modal.Find<ListView>(dlg, "EWListView").Items.Cast<ListViewItem>().Select(i => i.Text + "|"))
						+ " OK " + Modal.Find<Button>(dlg, "OKButton").Enabled, out shown);
					Assert.Contains(error.Value + "|", listed);
					Assert.EndsWith(" OK False", listed);
				});
		}

		[Fact]
		public void SettingsFileOptionsChangeThePrintJob()
		{
			string file = SettingsMenuTests.SettingsFile();
			Assert.True(EnvironmentManager.WriteEnvironment());
			string settings = File.ReadAllText(file);
			string[] options = { "HH10C_ENABLE", "PRINT_PREVIEW", "FORCE_PRINT", "PRINT_EVENT_LOG", "HDD_ENABLE" };
			// LastIndexOf finds the root element's closing tag, so the five options are inserted
			// as its last children, each set to TRUE.
			int close = settings.LastIndexOf("</");
			File.WriteAllText(file, settings.Substring(0, close) + string.Concat(options.Select(o => "<" + o + ">TRUE</" + o + ">")) + settings.Substring(close));
			System.Diagnostics.EventLog log = new System.Diagnostics.EventLog("Application");
			// This is the entry count before the print, compared afterwards to find exactly one
			// new entry.
			int logged = System.Diagnostics.EventLog.SourceExists(Resources.IDS_PLUGIN_NAME) ? log.Entries.Count : 0;
			try
			{
				WithStatus("status=\"" + (int)StatusCodeValue.error + "\" error=\"" + (int)ErrorCodeValue.no_paper + "\"", () =>
				{
					string ok = null;
					IEnumerable<string> supported = null;
					List<string> shown;
					string output = OpenPrintDlg(dlg =>
					{
						supported = PlugInDataManager.SingletonPlugInDataManager.PlugInSupportPrinters.Cast<string>().ToList();
						Button button = Modal.Find<Button>(dlg, "OKButton");
						ok = button.Text + " " + button.Enabled;
						// The OK click starts the print while the error status is still active.
						button.PerformClick();
					}, out shown);
					// HH10C: the extra device ids make SP-7900 a supported printer.
					Assert.Contains("SP-7900", supported);
					// FORCE_PRINT: printing despite the error; PRINT_PREVIEW: the driver's dialog opens.
					Assert.Equal(Resources.IDS_CAPTION_PRINT + " True", ok);
					Assert.Contains("PicDriver PrintDialog printer=SC-T5100", output);
					// HDD_ENABLE: SC-T5100 has no HDD of its own.
					Assert.Contains(" hdd=1", output);
					Assert.Contains("Word PrintOut", output);
				});
				// PRINT_EVENT_LOG: the successful print is logged.
				Assert.Equal(logged + 1, log.Entries.Count);
				// The newest entry must come from the plug-in's event source.
				Assert.Equal(Resources.IDS_PLUGIN_NAME, log.Entries[log.Entries.Count - 1].Source);
			}
			finally
			{
				// Deleting the file leaves the values in EnvironmentManager's static fields as
				// they are, so each flag is reset to false by reflection for later tests.
				File.Delete(file);
				foreach (string flag in new[] { "m_bHH10C", "m_bPrintPreview", "m_bForcePrint", "m_bPrintEventLog", "m_bHddEnable" })
					typeof(EnvironmentManager).GetField(flag, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			}
		}

		[Fact]
		public void DocumentsOutsideTheApplicationsLimitsAreNotPrinted()
		{
			using (AddIn addin = new AddIn("word", "15.0"))
			{
				// 600 mm is wider than Word's limit, so clicking print shows only the size message
				// and PrintDlg never opens.
				WordApplication word = (WordApplication)addin.App;
				word.ActiveDocument.PageSetup.PageWidth = word.MillimetersToPoints(600);
				string output;
				Assert.Equal(new[] { Resources.IDS_ERRMES_DOCMENT_SIZE }, addin.Click(Resources.ID_PRINT_BUTTON, null, out output));
			}
			// Sizes in 0.1 mm, portrait and landscape: Word caps both sides at 558.7 mm, PowerPoint at 1422.4 mm.
			Func<string, float, float, bool> printable = (kind, width, height) =>
			{
				// Each call gets a fresh application. Sizes in 0.1 mm become points by multiplying
				// by 72 and dividing by 254, since 254 tenths of a millimetre make one inch of 72
				// points. For example, 900 gives about 255.1 points, which is 90 mm.
				IOfficeStandIn app = OfficeHost.Host.CreateApplication(kind, "15.0");
				if (app is WordApplication)
				{
					((WordApplication)app).ActiveDocument.PageSetup.PageWidth = width * 72 / 254;
					((WordApplication)app).ActiveDocument.PageSetup.PageHeight = height * 72 / 254;
				}
				else if (app is PowerPointApplication)
				{
					((PowerPointApplication)app).ActivePresentation.PageSetup.SlideWidth = width * 72 / 254;
					((PowerPointApplication)app).ActivePresentation.PageSetup.SlideHeight = height * 72 / 254;
				}
				return OfficeFactory.CreateOfficeAppObject(app).IsPrintableSize();
			};
			// A 90 x 130 mm page passes. The same sides swapped fail, as does a 560 mm height,
			// just over the 558.7 mm cap.
			Assert.True(printable("word", 900, 1300));
			Assert.False(printable("word", 1300, 900));
			Assert.False(printable("word", 900, 5600));
			// For PowerPoint, 560 x 130 mm passes. 1430 mm is over the 1422.4 mm cap, and 120 x 90
			// mm fails as well.
			Assert.True(printable("powerpoint", 5600, 1300));
			Assert.False(printable("powerpoint", 14300, 1300));
			Assert.False(printable("powerpoint", 1200, 900));
		}
	
		[Fact]
		public void PageRangesAreCheckedAgainstThePageCountAndCounted()
		{
			// The range dialog of a 3-page document: what it rejects with the page-range message.
			foreach (string range in new[] { "1,3", "3-1", "1--3", ",2", "4-", "4", "1-2-3", "" })
			{
				bool accepted = false;
				List<string> shown = Modal.Run(() =>
				{
					// The dialog is for a 3-page document. ShowDialog blocks until the dialog
					// closes, either through the OK the handler presses or through Modal closing
					// it.
					using (WordPrintRangeDlg dlg = new WordPrintRangeDlg(Office2000.Word.WdPrintOutRange.wdPrintRangeOfPages, "", 3))
						accepted = dlg.ShowDialog() == DialogResult.OK;
				}, dlg =>
				{
					if (!(dlg is WordPrintRangeDlg))
						return false;
					Modal.Find<TextBox>(dlg, "SelectPageTextBox").Text = range;
					Modal.Find<Button>(dlg, "OKButton").PerformClick();
					return true;
				});
				// Only a comma list and a reversed range are valid, and a valid range closes the
				// dialog, so one window is shown. A rejected range adds the message box, which
				// Modal closes. The dialog, already handed over, stays open until Modal closes it
				// after 30 more ticks of 100 ms, about three seconds, so ShowDialog does not
				// return OK.
				bool valid = range == "1,3" || range == "3-1";
				Assert.True(valid == accepted, range);
				Assert.Equal(valid ? 1 : 2, shown.Count);
				if (!valid)
					Assert.Equal(Resources.IDS_ERRMES_PAGE_RANGE, shown[1]);
			}

			// TotalPrintPages counts from the range type and text. "1,3-5" is page 1 plus pages 3,
			// 4 and 5, so four pages, and "5-3" counts the same three pages as 3-5. The whole
			// document gives its 3 pages and the current page gives 1.
			OfficeApp word = OfficeFactory.CreateOfficeAppObject(OfficeHost.Host.CreateApplication("word", "15.0"));
			Func<Office2000.Word.WdPrintOutRange, string, int> pages = (type, range) =>
			{
				word.PrintRangeType = type;
				word.RangeOfPages = range;
				return word.TotalPrintPages();
			};
			Assert.Equal(4, pages(Office2000.Word.WdPrintOutRange.wdPrintRangeOfPages, "1,3-5"));
			Assert.Equal(3, pages(Office2000.Word.WdPrintOutRange.wdPrintRangeOfPages, "5-3"));
			Assert.Equal(3, pages(Office2000.Word.WdPrintOutRange.wdPrintAllDocument, ""));
			Assert.Equal(1, pages(Office2000.Word.WdPrintOutRange.wdPrintCurrentPage, ""));
		}

		[Fact]
		public void EachLayoutComputesItsOutputSize()
		{
			// An A4 portrait Word page on the 24 inch roll of SC-T5100: the roll's full width, the first
			// defined size (Letter), the user size (the page's own) and, for the same size, none.
			var sizes = new Dictionary<string, string>();
			List<string> shown;
			OpenPrintDlg(dlg =>
			{
				foreach (string layout in new[] { Resources.IDS_LAYOUT_ROLL, Resources.IDS_LAYOUT_DEFINE, Resources.IDS_LAYOUT_USER, Resources.IDS_LAYOUT_SAME })
				{
					PrintJobTests.Choose(dlg, "LayoutSelectComboBox", layout);
					// size is an object[], so it is passed as the args array itself, and
					// reflection writes the method's out values back into it.
					object[] size = { 0, 0 };
					Modal.Call(typeof(PrintDlg), dlg, "CalculateOutPutPrintSize", size);
					sizes[layout] = size[0] + "x" + size[1];
				}
			}, out shown);
			// For the roll layout, the 24 inch roll is 6096 tenths of a millimetre wide. The A4
			// page scaled to that width is 6096 x 2970 / 2100 = 8621 high. Letter is 8.5 x 11
			// inches, which gives 2159 x 2794.
			Assert.Equal(new Dictionary<string, string>
			{
				{ Resources.IDS_LAYOUT_ROLL, "6096x8621" },
				{ Resources.IDS_LAYOUT_DEFINE, "2159x2794" },
				{ Resources.IDS_LAYOUT_USER, "2100x2970" },
				{ Resources.IDS_LAYOUT_SAME, "0x0" },
			}, sizes);
		}

		[Fact]
		public void UserSizeBoxesGoBackToThePageOnTextThatIsNoNumber()
		{
			// An A4 portrait Word page in mm: each emptied or wrong box shows the page's side again,
			// and the other side follows it.
			var boxes = new List<string>();
			List<string> shown;
			OpenPrintDlg(dlg =>
			{
				PrintJobTests.Choose(dlg, "LayoutSelectComboBox", Resources.IDS_LAYOUT_USER);
				TextBox shortSide = Modal.Find<TextBox>(dlg, "ShortSideTextBox"), longSide = Modal.Find<TextBox>(dlg, "LongSideTextBox");
				foreach (TextBox box in new[] { shortSide, longSide })
				{
					// The short side is emptied and the long side gets letters. Each box's Leave
					// handler is then called by reflection, as a focus change would call it.
					box.Text = box == shortSide ? "" : "abc";
					// FindForm returns the form that holds the box, which must be the
					// FitToUserSizeDlg that the handler belongs to.
					Modal.Call(typeof(FitToUserSizeDlg), box.FindForm(), box.Name + "_Leave", box, EventArgs.Empty);
					boxes.Add(shortSide.Text + "x" + longSide.Text);
				}
			}, out shown);
			// Both times the A4 sides come back as 210.0 and 297.0, each with one decimal.
			Assert.Equal(new[] { "210.0x297.0", "210.0x297.0" }, boxes);
		}
	}
}
