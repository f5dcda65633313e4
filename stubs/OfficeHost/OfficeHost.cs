// Office host stand-in: plays Word, Excel or PowerPoint of a given version with the stand-in
// applications (stubs/Office/Apps), creates the add-in SolneTro.Connect and calls it in Office's
// order, shows the add-in's ribbon (12.0 and later, laid out from its customUI XML and filled from
// its callbacks) or its command bars (11.0) so that a person can click them, and lists the open
// documents with their page size. Closing the window unloads the add-in.
// Usage: OfficeHost word|excel|powerpoint VERSION
namespace OfficeHost
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Extensibility;
	using OfficeStandIn;
	using SolneTro;

	/// <summary>Office's part in loading the add-in, shared by the window below and by tests.</summary>
	public static class Host
	{
		public static IOfficeStandIn CreateApplication(string kind, string version)
		{
			return StandIns.CreateApplication(kind, version);
		}

		/// <summary>Office 2007 (12.0) and later load the add-in's ribbon; 11.0 has command bars only.</summary>
		public static bool HasRibbon(string version)
		{
			double number;
			return double.TryParse(version, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number >= 12;
		}

		/// <summary>
		/// Office's start-up calls: OnConnection (at start-up), OnStartupComplete and, when ribbon is
		/// given, GetCustomUI and onLoad with it. Returns the customUI XML, or null without a ribbon.
		/// </summary>
		public static string Start(Connect addin, IOfficeStandIn app, RibbonUI ribbon)
		{
			Array custom = new object[0];
			addin.OnConnection(app, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			addin.OnStartupComplete(ref custom);
			if (ribbon == null)
				return null;
			string xml = addin.GetCustomUI("Microsoft." + app.Name + (app.Name == "Word" ? ".Document" : app.Name == "Excel" ? ".Workbook" : ".Presentation"));
			addin.RibbonCallback_OnLoad(ribbon);
			return xml;
		}

		/// <summary>Office's shut-down calls.</summary>
		public static void Stop(Connect addin)
		{
			Array custom = new object[0];
			addin.OnBeginShutdown(ref custom);
			addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}

		/// <summary>Calls the ribbon callback of that name (from the customUI XML) for the control id, as Office does.</summary>
		public static object Callback(Connect addin, string name, string id)
		{
			try
			{
				return typeof(Connect).GetMethod(name).Invoke(addin, new object[] { new RibbonControl(id) });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 2 || !new[] { "word", "excel", "powerpoint" }.Contains(args[0].ToLowerInvariant()))
			{
				Console.Error.WriteLine("usage: OfficeHost word|excel|powerpoint VERSION");
				return 2;
			}
			Application.EnableVisualStyles();
			Application.Run(new HostForm(args[0], args[1]));
			return 0;
		}
	}

	class HostForm : Form
	{
		delegate void Show(string label, bool visible, bool enabled, Image image, string tip);

		private readonly IOfficeStandIn m_App;
		private readonly Connect m_AddIn = new Connect();
		private readonly bool m_HasRibbon;
		private readonly FlowLayoutPanel m_Top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown };
		private readonly ListBox m_Documents = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private readonly Dictionary<string, Action> m_Refresh = new Dictionary<string, Action>();
		private readonly ToolTip m_Tips = new ToolTip();

		public HostForm(string kind, string version)
		{
			m_App = Host.CreateApplication(kind, version);
			Text = m_App.Name + " " + version + " - Office host stand-in";
			ClientSize = new Size(720, 400);
			Controls.Add(m_Documents);
			Controls.Add(m_Top);
			Controls.Add(new Label { Dock = DockStyle.Bottom, Text = "Open documents (double-click one to make it active)" });
			m_Documents.DoubleClick += (s, e) => Run(() => m_App.Activate(m_Documents.SelectedIndex), m_Documents.SelectedIndex >= 0);
			m_App.ActiveDocumentChanged += RefreshView;
			m_HasRibbon = Host.HasRibbon(version);
			RibbonUI ribbon = m_HasRibbon ? new RibbonUI() : null;
			if (ribbon != null)
				ribbon.Invalidated += id => Run(() => { foreach (var r in m_Refresh.Where(p => id == null || p.Key == id).ToList()) r.Value(); }, true);
			string xml = Host.Start(m_AddIn, m_App, ribbon);
			if (xml != null)
				BuildRibbon(XDocument.Parse(xml));
			RefreshView();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Host.Stop(m_AddIn);
			base.OnFormClosed(e);
		}

		private void RefreshView()
		{
			m_Documents.Items.Clear();
			m_Documents.Items.AddRange(m_App.DescribeDocuments().ToArray());
			if (!m_HasRibbon)
				BuildToolbars();
		}

		/// <summary>Runs an action of the add-in or the application; what it throws is reported, as Office does not stop for it.</summary>
		private static void Run(Action action, bool when)
		{
			try
			{
				if (when)
					action();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("OfficeHost: " + e);
			}
		}

		// ---- ribbon (12.0 and later) ----

		private void BuildRibbon(XDocument customUI)
		{
			XElement tab = customUI.Descendants().First(e => e.Name.LocalName == "tab");
			TabControl tabs = new TabControl { Width = 700, Height = 150 };
			TabPage page = new TabPage();
			FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
			page.Controls.Add(groups);
			tabs.TabPages.Add(page);
			m_Top.Controls.Add(tabs);
			Bind(tab, (label, visible, enabled, image, tip) => { page.Text = label; tabs.Visible = visible; });
			foreach (XElement group in tab.Elements().Where(e => e.Name.LocalName == "group"))
			{
				GroupBox box = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
				FlowLayoutPanel items = new FlowLayoutPanel { AutoSize = true, Location = new Point(6, 18) };
				box.Controls.Add(items);
				groups.Controls.Add(box);
				Bind(group, (label, visible, enabled, image, tip) => { box.Text = label; box.Visible = visible; });
				foreach (XElement item in group.Elements())
					items.Controls.Add(RibbonButton(item));
			}
		}

		/// <summary>A button, or for a menu a drop-down button with its items.</summary>
		private Button RibbonButton(XElement element)
		{
			Button button = new Button { AutoSize = true, MinimumSize = new Size(80, 80), TextImageRelation = TextImageRelation.ImageAboveText };
			bool menu = element.Name.LocalName == "menu";
			Bind(element, (label, visible, enabled, image, tip) =>
			{
				button.Text = label + (menu ? " \u25BE" : "");
				button.Visible = visible;
				button.Enabled = enabled;
				button.Image = image;
				m_Tips.SetToolTip(button, tip);
			});
			if (!menu)
			{
				button.Click += (s, e) => OnAction(element);
				return button;
			}
			ContextMenuStrip items = new ContextMenuStrip();
			foreach (XElement child in element.Elements())
			{
				ToolStripMenuItem item = new ToolStripMenuItem();
				XElement action = child;
				Bind(child, (label, visible, enabled, image, tip) => { item.Text = label; item.Available = visible; item.Enabled = enabled; item.Image = image; item.ToolTipText = tip; });
				item.Click += (s, e) => OnAction(action);
				items.Items.Add(item);
			}
			button.Click += (s, e) => items.Show(button, 0, button.Height);
			return button;
		}

		/// <summary>Shows the control's state as the add-in's callbacks give it, now and whenever the ribbon is invalidated.</summary>
		private void Bind(XElement element, Show show)
		{
			string id = (string)element.Attribute("id");
			Action apply = () => show(
				(string)Call(element, "getLabel") ?? (string)element.Attribute("label") ?? "",
				(bool?)Call(element, "getVisible") ?? (string)element.Attribute("visible") != "false",
				(bool?)Call(element, "getEnabled") ?? (string)element.Attribute("enabled") != "false",
				Pictures.ToImage(Call(element, "getImage")),
				(string)Call(element, "getSupertip") ?? (string)element.Attribute("supertip"));
			m_Refresh[id] = apply;
			Run(apply, true);
		}

		private object Call(XElement element, string callback)
		{
			string name = (string)element.Attribute(callback);
			object result = null;
			Run(() => result = Host.Callback(m_AddIn, name, (string)element.Attribute("id")), name != null);
			return result;
		}

		private void OnAction(XElement element)
		{
			Call(element, "onAction");
			RefreshView();
		}

		// ---- command bars (11.0) ----

		private void BuildToolbars()
		{
			m_Top.Controls.Clear();
			foreach (OfficeStandIn.CommandBar bar in m_App.Bars)
			{
				if (bar.IsMenuBar || !bar.Visible)
					continue;
				ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, CanOverflow = false };
				strip.Items.Add(new ToolStripLabel(bar.Name + ":"));
				foreach (CommandBarControl control in bar.Items)
					AddItem(strip.Items, control, false);
				m_Top.Controls.Add(strip);
			}
		}

		private void AddItem(ToolStripItemCollection items, CommandBarControl control, bool inMenu)
		{
			if (control.BeginGroup)
				items.Add(new ToolStripSeparator());
			ToolStripItem item;
			OfficeStandIn.CommandBarPopup popup = control as OfficeStandIn.CommandBarPopup;
			OfficeStandIn.CommandBarButton button = control as OfficeStandIn.CommandBarButton;
			if (popup != null)
			{
				ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				foreach (CommandBarControl child in popup.Items)
					AddItem(dropDown.DropDownItems, child, true);
				item = dropDown;
			}
			else
			{
				item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
				item.Image = Pictures.ToImage(button.Picture);
				item.DisplayStyle = button.Style == Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption || item.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
				item.Click += (s, e) =>
				{
					Run(() => button.Execute(), true);
					BeginInvoke((Action)RefreshView);
				};
			}
			item.Text = control.Caption;
			item.ToolTipText = control.TooltipText;
			item.Enabled = control.Enabled;
			item.Available = control.Visible;
			items.Add(item);
		}

		/// <summary>Turns an IPictureDisp from the add-in into an image (null where the runtime has no picture support).</summary>
		sealed class Pictures : AxHost
		{
			private Pictures() : base(Guid.Empty.ToString())
			{
			}

			public static Image ToImage(object picture)
			{
				try
				{
					return picture == null ? null : GetPictureFromIPicture(picture);
				}
				catch (Exception)
				{
					return null;
				}
			}
		}
	}
}
