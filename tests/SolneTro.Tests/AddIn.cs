using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using OfficeStandIn;

namespace SolneTro.Tests
{
	/// <summary>The add-in loaded into a stand-in application as the host stand-in loads it.</summary>
	sealed class AddIn : IDisposable
	{
		public readonly IOfficeStandIn App;
		public readonly Connect Connect = new Connect();
		public readonly RibbonUI Ribbon;

		public AddIn(string kind, string version)
		{
			App = OfficeHost.Host.CreateApplication(kind, version);
			Ribbon = OfficeHost.Host.HasRibbon(version) ? new RibbonUI() : null;
			CustomUI = OfficeHost.Host.Start(Connect, App, Ribbon);
		}

		public string CustomUI { get; private set; }

		/// <summary>Calls the ribbon callback for the control id, as Office does.</summary>
		public object Callback(string name, string id)
		{
			return OfficeHost.Host.Callback(Connect, name, id);
		}

		/// <summary>
		/// Clicks the control (a ribbon button, or the toolbar button whose Tag starts with the id),
		/// answering the windows it opens with handler; returns the windows shown and, in output,
		/// what the driver and Office printed.
		/// </summary>
		public List<string> Click(string id, Func<System.Windows.Forms.Form, bool> handler, out string output)
		{
			StringWriter writer = new StringWriter();
			TextWriter stdout = Console.Out;
			Console.SetOut(writer);
			try
			{
				return Modal.Run(() =>
				{
					if (Ribbon != null)
						Callback("RibbonCallback_OnButtonAction", id);
					else
						((CommandBarButton)Control(id)).Execute();
				}, handler);
			}
			finally
			{
				Console.SetOut(stdout);
				output = writer.ToString();
			}
		}

		/// <summary>The add-in's toolbar control of that id (its Tag is the id and the plug-in's name), or null.</summary>
		public CommandBarControl Control(string id)
		{
			foreach (CommandBar bar in App.Bars)
				foreach (CommandBarControl control in bar.Items)
				{
					CommandBarPopup popup = control as CommandBarPopup;
					foreach (CommandBarControl item in popup != null ? new List<CommandBarControl>(popup.Items) { popup } : new List<CommandBarControl> { control })
						if (item.Tag == id + SolneTro.Properties.Resources.IDS_PLUGIN_NAME)
							return item;
				}
			return null;
		}

		/// <summary>
		/// Unloads the add-in as Office does; its data manager disposes itself for good then, so a
		/// fresh one is put in its place for the next test's load.
		/// </summary>
		public void Dispose()
		{
			OfficeHost.Host.Stop(Connect);
			typeof(PlugInDataManager).GetField("m_PlugInDataManager", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, Activator.CreateInstance(typeof(PlugInDataManager), true));
		}
	}
}
