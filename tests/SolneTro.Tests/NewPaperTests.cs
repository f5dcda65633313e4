using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolneTro.Properties;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>The new-paper job: the new-paper button through CreateNewPaperDlg's OK to a new document.</summary>
	public class NewPaperTests
	{
		/// <summary>Clicks the new-paper button, hands the dialog to fill and presses OK; returns the windows shown.</summary>
		static List<string> NewPaper(AddIn addin, Action<Form> fill)
		{
			string output;
			return addin.Click(Resources.ID_NEW_PAPER_BUTTON, dlg =>
			{
				if (!(dlg is CreateNewPaperDlg))
					return false;
				fill(dlg);
				Modal.Find<Button>(dlg, "OKButton").PerformClick();
				return true;
			}, out output);
		}

		/// <summary>The roll names offered, the one chosen and the length box's range, as the dialog opens.</summary>
		static string Offered(string kind)
		{
			string offered = null;
			using (AddIn addin = new AddIn(kind, "15.0"))
				NewPaper(addin, dlg =>
				{
					ComboBox width = Modal.Find<ComboBox>(dlg, "PaperWidthSelectComboBox");
					NumericUpDown length = Modal.Find<NumericUpDown>(dlg, "PaperLengthUpDown");
					offered = string.Join(", ", width.Items.Cast<object>()) + " | " + width.Text + " | " + length.Value + " "
						+ Modal.Find<Label>(dlg, "PaperLengthUnitLabel").Text + " in " + length.Minimum + ".." + length.Maximum;
					Modal.Find<Button>(dlg, "CloseButton").PerformClick();
				});
			return offered;
		}

		[Fact]
		public void WordCurtainIsAPortraitDocumentWithinWordsPageLimit()
		{
			using (AddIn addin = new AddIn("word", "15.0"))
			{
				List<string> shown = NewPaper(addin, dlg =>
				{
					Modal.Find<RadioButton>(dlg, "VerticalRadioButton").Checked = true;
					Modal.Find<NumericUpDown>(dlg, "PaperLengthUpDown").Value = 1000;
				});
				Assert.Equal(string.Format(Resources.IDS_CREATE_NEWPAPER, "24 inch", Resources.IDS_CAPTION_PRINT_BUTTON,
					Resources.IDS_LABEL_LAYOUT, Resources.IDS_LAYOUT_ROLL), shown[1]);
				Assert.Equal("* Document2: 340.6 x 558.7 mm, portrait, 1 page(s)", addin.App.DescribeDocuments().Last());
			}
		}

		[Fact]
		public void PowerPointBannerIsAWideSlideOfTheRollWidth()
		{
			using (AddIn addin = new AddIn("powerpoint", "15.0"))
			{
				NewPaper(addin, dlg => Modal.Find<NumericUpDown>(dlg, "PaperLengthUpDown").Value = 1000);
				Assert.Equal("* Presentation2: 1000.0 x 609.6 mm, 1 slide(s)", addin.App.DescribeDocuments().Last());
			}
		}

		[Fact]
		public void RollsOfAllPrintersAreMergedAndTheLengthKeepsTheApplicationsLimits()
		{
			// Both printers have a 24 inch roll: it is offered once, and preselected as the default roll.
			const string rolls = "36 inch, A0 (841 mm), 24 inch, A1 (594 mm), 17 inch | 24 inch | ";
			Assert.Equal(rolls + "609.6 mm in 138.6..3826.8", Offered("word"));
			Assert.Equal(rolls + "609.6 mm in 609.6..9742.6", Offered("powerpoint"));
			// The unit comes from the settings file, which the add-in reads when it starts.
			EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Inch;
			Assert.True(EnvironmentManager.WriteEnvironment());
			try
			{
				Assert.Equal(rolls + "24 inch in 24..383.6", Offered("powerpoint"));
			}
			finally
			{
				EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Mm;
				EnvironmentManager.WriteEnvironment();
			}
		}
	}
}
