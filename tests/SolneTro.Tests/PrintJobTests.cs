/*
 * Drives whole print jobs from the print button in Word, Excel and PowerPoint and checks the lines
 * the driver and Office log. Print answers each modal window by type: it fills PrintDlg, presses
 * its settings and range buttons to open the nested dialogs, and lets the matching callback fill
 * those. It presses OK on each dialog it handled. Choose selects combo entries by exact text, and
 * AssertPrinted looks for the begin, print and end lines in the captured output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolneTro.Properties;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>The print job: the print button through PrintDlg's OK to the driver and Office.</summary>
	public class PrintJobTests
	{
		/// <summary>
		/// Clicks the print button and answers PrintDlg with fill, the printer settings and range
		/// dialogs (opened when settings or range is given) with those, then OK; returns what the
		/// driver and Office printed.
		/// </summary>
		internal static string Print(string kind, string version, Action<Form> fill, Action<Form> range, out List<string> shown, Action<Form> settings = null)
		{
			using (AddIn addin = new AddIn(kind, version))
			{
				string output;
				// The settings and range dialogs open from inside this handler while PrintDlg
				// waits. Modal runs the handler outside its timer tick, so the nested dialogs are
				// answered and closed before PrintDlg's own OK is pressed.
				shown = addin.Click(Resources.ID_PRINT_BUTTON, dlg =>
				{
					if (dlg is PrintDlg)
					{
						fill(dlg);
						if (settings != null)
							Modal.Find<Button>(dlg, "PrinterSettingChangeButton").PerformClick();
						if (range != null)
							Modal.Find<Button>(dlg, "PrintRangeChangeButton").PerformClick();
					}
					else if (range != null && dlg.GetType().Name.EndsWith("PrintRangeDlg"))
						range(dlg);
					else if (settings != null && dlg is PrinterSettingDlg)
						settings(dlg);
					else
						return false;
					// This point is reached for every dialog handled above. Any other window, such
					// as a message box, got false and is closed by Modal.
					Modal.Find<Button>(dlg, "OKButton").PerformClick();
					return true;
				}, out output);
				return output;
			}
		}

		internal static void Choose(Control dlg, string combo, string text)
		{
			ComboBox box = Modal.Find<ComboBox>(dlg, combo);
			// FindStringExact gives -1 when no item matches, and setting -1 clears the selection.
			// The assert message then lists the items actually offered.
			box.SelectedIndex = box.FindStringExact(text);
			Assert.True(box.SelectedIndex != -1, combo + ": " + string.Join(", ", box.Items.Cast<object>()));
		}

		static void AssertPrinted(string output, string driver, string office)
		{
			string[] lines = output.Split('\n');
			// Every space-separated token of driver must occur in one and the same BeginPrint
			// line, in any order. For example, "roll=3 quality=2" matches a line that has
			// quality=2 before roll=3.
			Assert.Contains(lines, line => line.StartsWith("PicDriver BeginPrint ") && driver.Split(' ').All(line.Contains));
			Assert.Contains(lines, line => line.Contains(" PrintOut ") && line.Contains(office));
			Assert.Contains(lines, line => line.StartsWith("PicDriver EndPrint "));
		}

		[Fact]
		public void WordPrintsPagesAndCopiesOnTheChosenPrinter()
		{
			List<string> shown;
			string output = Print("word", "15.0", dlg =>
			{
				Choose(dlg, "PrinterSelectComboBox", "SC-T5400");
				Choose(dlg, "PrintQualityChangeComboBox", "Quality");
				Choose(dlg, "AutoCutSelectComboBox", Resources.IDS_CUT_NO);
				Modal.Find<NumericUpDown>(dlg, "CopyUpDown").Value = 2;
			}, range =>
			{
				Modal.Find<RadioButton>(range, "SelectPageRadioButton").Checked = true;
				Modal.Find<TextBox>(range, "SelectPageTextBox").Text = "1,3";
			}, out shown);
			// Pages 1 and 3 with two copies reach Word's print call as a page range. The driver
			// line must also carry the temporary user size name.
			AssertPrinted(output, "printer=SC-T5400 paper=512 OfficePlugInTemp 2970x2100 roll=3 quality=2 autocut=1",
				"printer=SC-T5400 on Ne00:, copies=2, range=wdPrintRangeOfPages 1,3");
		}

		[Fact]
		public void ExcelPrintsTheWorkbookFittedToAPaperSizeOnAnotherRollAndMedia()
		{
			List<string> shown;
			// This uses Excel's whole-workbook range with a defined size. The printer settings
			// dialog changes the roll width and media, which must then appear in the BeginPrint
			// line.
			string output = Print("excel", "14.0", dlg => Choose(dlg, "LayoutSelectComboBox", Resources.IDS_LAYOUT_DEFINE),
				range => Modal.Find<RadioButton>(range, "AllBookRadioButton").Checked = true, out shown, settings =>
				{
					Choose(settings, "PaperWidthSelectComboBox", "17 inch");
					Choose(settings, "MediaTypeSelectComboBox", "Enhanced Matte Paper");
				});
			AssertPrinted(output, "printer=SC-T5100 2970x2100 roll=2 media=393 quality=1 autocut=6 reduceEnlarge=1/256",
				"printer=SC-T5100, copies=1, range=workbook Sheet1,Sheet2,Sheet3");
		}

		[Fact]
		public void PowerPointPrintsSlidesAtTheSameSize()
		{
			List<string> shown;
			string output = Print("powerpoint", "12.0", dlg => Choose(dlg, "LayoutSelectComboBox", Resources.IDS_LAYOUT_SAME), range =>
			{
				Modal.Find<RadioButton>(range, "SelectSlideRadioButton").Checked = true;
				Modal.Find<TextBox>(range, "SelectSlideTextBox").Text = "2-3";
			}, out shown);
			AssertPrinted(output, "printer=SC-T5100 orientation=2 2540x1905 reduceEnlarge=0/0",
				"printer=SC-T5100, copies=1, range=ppPrintSlideRange 2-3");
		}

		[Fact]
		public void APowerPointPrintErrorIsReported()
		{
			// PrintError is static and read by every later test, so it is cleared in finally even
			// when an assert fails.
			OfficeStandIn.StandIns.PrintError = "The printer is offline.";
			try
			{
				List<string> shown;
				string output = Print("powerpoint", "15.0", dlg => { }, null, out shown);
				// The failure message is the last window shown. EndPrint is still logged, so the
				// driver job is closed after Office fails.
				Assert.Equal(Resources.IDS_ERRMES_PRINT_FAILED, shown.Last());
				Assert.Contains("PicDriver EndPrint ", output);
			}
			finally
			{
				OfficeStandIn.StandIns.PrintError = null;
			}
		}
	}
}
