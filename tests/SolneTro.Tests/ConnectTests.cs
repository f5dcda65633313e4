/*
 * Loads the SolneTro add-in into the OfficeHost test host through AddIn, for each application kind
 * and version, and checks the UI it builds. For ribbon versions, the CustomUI XML is parsed and
 * the label and visible callbacks are asked about each id. For version 11.0, the captions on the
 * bar named after the plug-in are read. Other tests check that toolbar clicks still arrive after a
 * control is rebuilt, that bar placement survives an unload and reload, and how version strings
 * choose the ribbon or the toolbar manager. Disposing each AddIn unloads the add-in before the
 * next load.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using OfficeStandIn;
using SolneTro.Properties;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>Loading the add-in as Office does: the ribbon (12.0 and later), the toolbar (11.0) and the version rule.</summary>
	public class ConnectTests
	{
		/// <summary>Each control of the customUI XML as the callbacks describe it: "id label visible".</summary>
		static List<string> Ribbon(AddIn addin)
		{
			// Every element with an id is taken in document order, so the list follows the XML
			// nesting: the tab, then each group followed by its controls.
			return XDocument.Parse(addin.CustomUI).Descendants().Where(e => e.Attribute("id") != null).Select(e =>
			{
				string id = (string)e.Attribute("id");
				// The callbacks return object, so concatenation prints a boolean visible value as
				// True or False, matching the expected strings.
				return id + " " + addin.Callback("RibbonCallback_GetLabel", id) + " " + addin.Callback("RibbonCallback_GetVisible", id);
			}).ToList();
		}

		[Theory]
		[InlineData("word"), InlineData("excel"), InlineData("powerpoint")]
		public void RibbonIsBuiltWithTheNewPaperGroupOnlyOutsideExcel(string kind)
		{
			using (AddIn addin = new AddIn(kind, "15.0"))
			{
				// bool.ToString gives "True" or "False", the same text the visible callback
				// produces.
				string newPaper = (kind != "excel").ToString();
				Assert.Equal(new[]
				{
					Resources.ID_RIBBON_TAB + " " + Resources.IDS_PLUGIN_NAME + " True",
					Resources.ID_RIBBON_PRINT_GROUP + " " + Resources.IDS_RIBBON_PRINT_GROUP + " True",
					Resources.ID_PRINT_BUTTON + " " + Resources.IDS_CAPTION_PRINT_BUTTON_2007 + " True",
					Resources.ID_RIBBON_NEWPAPER_GROUP + " " + (kind != "excel" ? Resources.IDS_RIBBON_NEWPAPER_GROUP : "") + " " + newPaper,
					Resources.ID_NEW_PAPER_BUTTON + " " + (kind != "excel" ? Resources.IDS_CAPTION_NEW_PAPER_BUTTON_2007 : "") + " " + newPaper,
					Resources.ID_RIBBON_ENV_GROUP + " " + Resources.IDS_RIBBON_ENV_GROUP + " True",
					Resources.ID_SETTING_POPUP + " " + Resources.IDS_CAPTION_SETTING_POPUP + " True",
					Resources.ID_ENVIRONMENT_BUTTON + " " + Resources.IDS_CAPTION_ENVIRONMENT_BUTTON + " True",
					Resources.ID_HELP_BUTTON + " " + Resources.IDS_CAPTION_HELP_BUTTON + " True",
					Resources.ID_VERSION_BUTTON + " " + Resources.IDS_CAPTION_VERSION_BUTTON + " True",
				}, Ribbon(addin));
				// Unknown ids give an empty supertip, false for enabled and a null image, rather
				// than an exception.
				Assert.Equal("", addin.Callback("RibbonCallback_GetSupertip", "NoSuchControl"));
				Assert.Equal(false, addin.Callback("RibbonCallback_GetEnabled", "NoSuchControl"));
				Assert.Null(addin.Callback("RibbonCallback_GetImage", "NoSuchControl"));
			}
		}
	
		[Fact]
		public void WithoutASupportedPrinterEveryControlStaysHidden()
		{
			// A fresh data manager whose printer list is already made, and empty, as on a machine without one.
			typeof(PlugInDataManager).GetField("m_PlugInSupportPrinters", BindingFlags.NonPublic | BindingFlags.Instance)
				.SetValue(PlugInDataManager.SingletonPlugInDataManager, new StringCollection());
			AddIn addin = null;
			// The AddIn is assigned through the closure so the using block below can dispose it
			// after Modal.Run returns.
			Modal.Run(() => addin = new AddIn("word", "15.0"));
			// An entry ending in two spaces and False means an empty label and a hidden control.
			using (addin)
				Assert.All(Ribbon(addin), control => Assert.EndsWith("  False", control));
		}

		/// <summary>The toolbar's control captions, popup items after their popup.</summary>
		static List<string> Toolbar(AddIn addin)
		{
			CommandBar bar = addin.App.Bars.Cast<CommandBar>().Single(b => b.Name == Resources.IDS_PLUGIN_NAME);
			// Each popup's items follow the popup itself; any other control adds only itself.
			return bar.Items.SelectMany(c => new[] { c }.Concat(c is CommandBarPopup ? ((CommandBarPopup)c).Items : new CommandBarControl[0]))
				.Select(c => c.Caption).ToList();
		}

		[Theory]
		[InlineData("word"), InlineData("excel")]
		public void ToolbarIsBuiltAt11WithoutTheNewPaperButtonInExcel(string kind)
		{
			using (AddIn addin = new AddIn(kind, "11.0"))
			{
				List<string> expected = new List<string>
				{
					Resources.IDS_CAPTION_PRINT_BUTTON,
					Resources.IDS_CAPTION_NEW_PAPER_BUTTON,
					Resources.IDS_CAPTION_SETTING_POPUP,
					Resources.IDS_CAPTION_ENVIRONMENT_BUTTON,
					Resources.IDS_CAPTION_HELP_BUTTON,
					Resources.IDS_CAPTION_VERSION_BUTTON,
				};
				// Index 1 is the new-paper caption, which Excel's toolbar leaves out.
				if (kind == "excel")
					expected.RemoveAt(1);
				Assert.Equal(expected, Toolbar(addin));
			}
		}

		[Fact]
		public void ToolbarClicksReachTheAddInAgainAfterADocumentChange()
		{
			using (AddIn addin = new AddIn("word", "11.0"))
			{
				string output;
				Assert.Contains(Resources.IDS_CAPTION_PRINT_BUTTON, addin.Click(Resources.ID_PRINT_BUTTON, null, out output));
				// Office builds the control anew (new InstanceId, no handlers); the document change rebinds it.
				addin.Control(Resources.ID_PRINT_BUTTON).Recreate();
				// Type.Missing is passed by ref to fill each optional parameter of Documents.Add.
				object missing = Type.Missing;
				((WordApplication)addin.App).Documents.Add(ref missing, ref missing, ref missing, ref missing);
				// Passing a second time shows the document change bound the rebuilt control again.
				Assert.Contains(Resources.IDS_CAPTION_PRINT_BUTTON, addin.Click(Resources.ID_PRINT_BUTTON, null, out output));
			}
		}

		[Fact]
		public void ToolbarStateIsSavedOnUnloadAndRestoredOnTheNextLoad()
		{
			using (AddIn addin = new AddIn("powerpoint", "11.0"))
			{
				CommandBar bar = addin.App.Bars.Cast<CommandBar>().Single(b => b.Name == Resources.IDS_PLUGIN_NAME);
				bar.Position = (Microsoft.Office.Core.MsoBarPosition)0; // left
				bar.Visible = false;
				bar.RowIndex = 3;
				bar.Top = 40;
				bar.Left = -7; // on a screen left of the main one
			}
			using (AddIn addin = new AddIn("powerpoint", "11.0"))
			{
				CommandBar bar = addin.App.Bars.Cast<CommandBar>().Single(b => b.Name == Resources.IDS_PLUGIN_NAME);
				// The reloaded bar must show the values set before the unload, including the
				// negative Left.
				Assert.Equal("0 False 3 40 -7", string.Join(" ", bar.Position, bar.Visible, bar.RowIndex, bar.Top, bar.Left));
			}
		}

		[Fact]
		public void VersionPicksTheRibbonOrTheToolbar()
		{
			// Builds an OfficeApp for a host application of the given version and reports its
			// Version together with the type name of its command bar manager.
			Func<string, string> load = version =>
			{
				OfficeApp app = OfficeFactory.CreateOfficeAppObject(OfficeHost.Host.CreateApplication("excel", version));
				return app.Version + " " + OfficeFactory.CreateCommandBarObject(app).GetType().Name;
			};
			Assert.Equal("Office2003 ToolbarManager", load("11.0"));
			// A comma as the decimal separator is read the same as 11.0.
			Assert.Equal("Office2003 ToolbarManager", load("11,0"));
			Assert.Equal("Office2007 RibbonManager", load("12.0"));
			// Version 13.0 is NotSupported, yet it still gets a ToolbarManager.
			Assert.Equal("NotSupported ToolbarManager", load("13.0"));
			Assert.Equal("Office2010 RibbonManager", load("14.0"));
			Assert.Equal("Office2013 RibbonManager", load("16.0"));
		}
	}
}
