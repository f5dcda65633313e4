/*
 * Runs the settings popup's environment, help and version commands by calling CommandBarManager's
 * non-public static handlers through Modal. The environment tests write and read the settings file
 * whose path SettingsFile builds, and put the shared unit back to millimetres afterwards. The help
 * test checks the language folder and the error for a missing file, and the version test reads the
 * dialog's labels.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SolneTro.Properties;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>The settings popup's three jobs: environment settings, help and version.</summary>
	public class SettingsMenuTests
	{
		internal static string SettingsFile()
		{
			// The file sits in the user's application data folder under the company and plug-in
			// folders, and PrintRulesTests uses the same path.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Resources.IDS_COMPANY_NAME, Resources.IDS_PLUGIN_NAME, Resources.IDS_FILENAME_ENVIRONMENTSETTING);
		}

		static System.Collections.Generic.List<string> ChooseInchAndNoRotate()
		{
			// The target is null because the handler is static. The returned list holds the title
			// of each window shown, with any error message box after the dialog.
			return Modal.Run(() => Modal.Call(typeof(CommandBarManager), null, "OnClickEnvironmentSettingButtonCommon", "env"), dlg =>
			{
				if (!(dlg is EnvironmentSettingDlg))
					return false;
				Modal.Find<RadioButton>(dlg, "InchRadioButton").Checked = true;
				Modal.Find<RadioButton>(dlg, "AutoRotateOffRadioButton").Checked = true;
				Modal.Find<Button>(dlg, "OKButton").PerformClick();
				return true;
			});
		}

		[Fact]
		public void EnvironmentSettingsAreWrittenAndReadBack()
		{
			// The file is deleted first, so its existence afterwards shows that pressing OK wrote
			// it.
			File.Delete(SettingsFile());
			ChooseInchAndNoRotate();
			Assert.True(File.Exists(SettingsFile()));
			Assert.False(PlugInDataManager.SingletonPlugInDataManager.AutoRotate);

			// The in-memory values are set opposite to the saved ones, so ReadEnvironment must
			// take inch and no auto-rotate from the file.
			EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Mm;
			EnvironmentManager.AutoRotate = true;
			EnvironmentManager.ReadEnvironment();
			Assert.Equal(EnvironmentManager.Unit.Inch, EnvironmentManager.MmInchUnit);
			Assert.False(EnvironmentManager.AutoRotate);
			// With the unit at inch, 254 converts to 10, since 254 mm are 10 inches. The value is
			// checked to one decimal place.
			Assert.Equal(10.0, EnvironmentManager.UnitChange(254.0), 1);
			// The unit is static and shared, and other tests expect millimetres.
			EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Mm;
		}

		[Fact]
		public void SettingsThatCannotBeSavedGiveTheSaveError()
		{
			File.Delete(SettingsFile());
			// A directory at the file's path makes the write fail, so the save error follows the
			// dialog's title.
			Directory.CreateDirectory(SettingsFile());
			try
			{
				Assert.Equal(new[] { Resources.IDS_CAPTION_ENVIRONMENT_BUTTON, Resources.IDS_ERRMES_SAVEFILE }, ChooseInchAndNoRotate());
			}
			finally
			{
				Directory.Delete(SettingsFile());
				EnvironmentManager.MmInchUnit = EnvironmentManager.Unit.Mm;
			}
		}

		[Fact]
		public void HelpOpensTheInstalledFileAndAMissingOneGivesTheError()
		{
			string path = PlugInCommon.GetHelpFilePath();
			Assert.EndsWith(@"\en\" + Resources.IDS_FILENAME_HELPFILE, path);
			// The plug-in's language, and so the help folder, follows the UI language, not the regional format.
			System.Globalization.CultureInfo format = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				Assert.Equal("de", PlugInCommon.GetPlugInLanguage());
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = format;
				Thread.CurrentThread.CurrentUICulture = ui;
			}
			// With no handler, an empty list means the help command opened no window.
			Assert.Empty(Modal.Run(() => Modal.Call(typeof(CommandBarManager), null, "OnClickHelpButtonCommon", "help")));

			// The returned path uses backslashes while the moves use slashes, and the file is put
			// back in finally even if the assert fails.
			string installed = path.Replace('\\', '/');
			File.Move(installed, installed + ".away");
			try
			{
				Assert.Equal(new[] { Resources.IDS_ERRMES_UNKNOWN },
					Modal.Run(() => Modal.Call(typeof(CommandBarManager), null, "OnClickHelpButtonCommon", "help")));
			}
			finally
			{
				File.Move(installed + ".away", installed);
			}
		}

		[Fact]
		public void VersionDialogShowsNameVersionAndCopyright()
		{
			string text = null;
			Modal.Run(() => Modal.Call(typeof(CommandBarManager), null, "OnClickVersionButtonCommon", "version"), dlg =>
			{
				text = Modal.Find<Label>(dlg, "Product_Label").Text + "|" + Modal.Find<Label>(dlg, "Version_Label").Text
					+ "|" + Modal.Find<Label>(dlg, "Copyright_label").Text;
				// Returning false lets Modal close the version dialog once its labels are read.
				return false;
			});
			Assert.Equal(Resources.IDS_PLUGIN_NAME + "|" + Resources.IDS_VERSION + " "
				+ typeof(CommandBarManager).Assembly.GetName().Version + "|Copyright (C) Northwind Devices 2011-2026, All rights reserved.", text);
		}
	}
}
