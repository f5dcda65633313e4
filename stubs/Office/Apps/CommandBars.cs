// Stand-in for Office's command bars (the Office 2003 toolbar path): plain managed bars and controls
// that implement both interop sets (Microsoft.Office.Core and Office2000.Core), keep what the add-in
// sets on them, and let the host fire a button's Click as Office does when it is clicked.
namespace OfficeStandIn
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Core = Microsoft.Office.Core;
	using Core9 = Office2000.Core;

	/// <summary>
	/// An application's command bars. The first one is the menu bar, whose File popup (id 30002)
	/// holds the Print item (id 4); Excel disables that item while a cell is being edited.
	/// </summary>
	public class CommandBars : Core9.CommandBars
	{
		public const int FileMenuId = 30002;
		public const int PrintItemId = 4;
		private readonly List<CommandBar> m_Bars = new List<CommandBar>();
		private readonly CommandBar m_MenuBar;

		public CommandBars(string menuBarName)
		{
			m_MenuBar = (CommandBar)Add(menuBarName, Core.MsoBarPosition.msoBarTop, true, false);
			m_MenuBar.Visible = true;
			CommandBarPopup file = (CommandBarPopup)m_MenuBar.Controls.Add(Core.MsoControlType.msoControlPopup, FileMenuId, Type.Missing, Type.Missing, false);
			file.Caption = "&File";
			file.Controls.Add(Core.MsoControlType.msoControlButton, PrintItemId, Type.Missing, Type.Missing, false);
		}

		/// <summary>The menu bar's File > Print item.</summary>
		public CommandBarControl PrintItem
		{
			get { return (CommandBarControl)((CommandBarPopup)m_MenuBar.Items[0]).Items[0]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_Bars.ToArray().GetEnumerator();
		}

		public Core.CommandBar ActiveMenuBar
		{
			get { return m_MenuBar; }
		}

		/// <summary>Adds a bar, hidden until its Visible is set, as Office does.</summary>
		public Core.CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
		{
			CommandBar bar = new CommandBar(this, Name as string ?? "Custom " + (m_Bars.Count + 1));
			bar.Position = Position is Enum || Position is int ? (Core.MsoBarPosition)Convert.ToInt32(Position) : Core.MsoBarPosition.msoBarTop;
			bar.IsMenuBar = MenuBar is bool && (bool)MenuBar;
			bar.Temporary = Temporary is bool && (bool)Temporary;
			bar.RowIndex = m_Bars.Count + 1;
			m_Bars.Add(bar);
			return bar;
		}

		internal void Remove(CommandBar bar)
		{
			m_Bars.Remove(bar);
		}
	}

	public class CommandBar : Core.CommandBar
	{
		private readonly CommandBars m_Owner;
		private readonly CommandBarControls m_Controls;
		private int m_Protection;

		internal CommandBar(CommandBars owner, string name)
		{
			m_Owner = owner;
			m_Controls = new CommandBarControls(this);
			Name = name;
		}

		public bool IsMenuBar { get; internal set; }
		public bool Temporary { get; internal set; }
		/// <summary>The controls in their order on the bar.</summary>
		public IList<CommandBarControl> Items
		{
			get { return m_Controls.Items.AsReadOnly(); }
		}
		public Core.CommandBarControls Controls
		{
			get { return m_Controls; }
		}
		public void Delete()
		{
			m_Owner.Remove(this);
		}
		public int Left { get; set; }
		public string Name { get; set; }
		public Core.MsoBarPosition Position { get; set; }
		public int RowIndex { get; set; }
		public Core.MsoBarProtection Protection
		{
			get { return (Core.MsoBarProtection)m_Protection; }
			set { m_Protection = (int)value; }
		}
		Core9.MsoBarProtection Core9.CommandBar.Protection
		{
			get { return (Core9.MsoBarProtection)m_Protection; }
			set { m_Protection = (int)value; }
		}
		public int Top { get; set; }
		public bool Visible { get; set; }
	}

	public class CommandBarControls : Core.CommandBarControls
	{
		internal readonly List<CommandBarControl> Items = new List<CommandBarControl>();

		internal CommandBarControls(CommandBar bar)
		{
			Bar = bar;
		}

		/// <summary>The bar these controls are on (for a popup's controls, the popup's bar).</summary>
		public CommandBar Bar { get; internal set; }

		public IEnumerator GetEnumerator()
		{
			return Items.ToArray().GetEnumerator();
		}

		/// <summary>Adds a button, or a popup for msoControlPopup; Id defaults to 1 (a custom control).</summary>
		public Core9.CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
		{
			CommandBarControl ctrl;
			if ((Type is Enum || Type is int) && Convert.ToInt32(Type) == (int)Core.MsoControlType.msoControlPopup)
				ctrl = new CommandBarPopup(Bar);
			else
				ctrl = new CommandBarButton();
			ctrl.Id = Id is int ? (int)Id : 1;
			ctrl.Parent = this;
			Items.Insert(Before is int && (int)Before >= 1 && (int)Before <= Items.Count ? (int)Before - 1 : Items.Count, ctrl);
			return ctrl;
		}
	}

	/// <summary>A control with a unique InstanceId, as Office gives each control object.</summary>
	public abstract class CommandBarControl : Core.CommandBarControl, Core9.CommandBarControl
	{
		private static int s_LastInstanceId;
		internal CommandBarControls Parent;

		protected CommandBarControl(Core.MsoControlType type)
		{
			Type = type;
			InstanceId = ++s_LastInstanceId;
			Visible = true;
			Enabled = true;
			Width = 23;
		}

		public bool BeginGroup { get; set; }
		public string Caption { get; set; }
		public bool Enabled { get; set; }
		public int Id { get; internal set; }
		public int InstanceId { get; private set; }
		public string Tag { get; set; }
		public string TooltipText { get; set; }
		public Core.MsoControlType Type { get; private set; }
		public bool Visible { get; set; }
		public int Width { get; set; }

		/// <summary>
		/// Moves the control before the control now at position Before of Bar's controls (to the end
		/// when Before is missing or past the end).
		/// </summary>
		public Core.CommandBarControl Move(object Bar, object Before)
		{
			CommandBarControls target = Bar is CommandBar ? (CommandBarControls)((CommandBar)Bar).Controls : Parent;
			CommandBarControl at = Before is int && (int)Before >= 1 && (int)Before <= target.Items.Count ? target.Items[(int)Before - 1] : null;
			if (at != this)
			{
				Parent.Items.Remove(this);
				target.Items.Insert(at == null ? target.Items.Count : target.Items.IndexOf(at), this);
				Parent = target;
			}
			return this;
		}

		public void Delete()
		{
			Parent.Items.Remove(this);
		}

		/// <summary>
		/// Puts a copy in this control's place and removes this one, as Office does when it builds a
		/// control anew (the copy has a new InstanceId and no Click handlers).
		/// </summary>
		public CommandBarControl Recreate()
		{
			CommandBarControl copy = CopyAs(Parent);
			Parent.Items[Parent.Items.IndexOf(this)] = copy;
			return copy;
		}

		internal virtual CommandBarControl CopyAs(CommandBarControls parent)
		{
			CommandBarControl copy = (CommandBarControl)MemberwiseClone();
			copy.InstanceId = ++s_LastInstanceId;
			copy.Parent = parent;
			return copy;
		}
	}

	public class CommandBarButton : CommandBarControl, Core.CommandBarButton
	{
		public CommandBarButton() : base(Core.MsoControlType.msoControlButton)
		{
			Style = Core.MsoButtonStyle.msoButtonCaption;
		}

		public int FaceId { get; set; }
		public Core.MsoButtonStyle Style { get; set; }
		public stdole.IPictureDisp Picture { get; set; }
		public stdole.IPictureDisp Mask { get; set; }
		public event Core._CommandBarButtonEvents_ClickEventHandler Click;

		/// <summary>Fires Click as Office does when a person clicks the button; returns CancelDefault.</summary>
		public bool Execute()
		{
			bool cancelDefault = false;
			if (Click != null)
				Click(this, ref cancelDefault);
			return cancelDefault;
		}

		internal override CommandBarControl CopyAs(CommandBarControls parent)
		{
			CommandBarButton copy = (CommandBarButton)base.CopyAs(parent);
			copy.Click = null;
			return copy;
		}
	}

	public class CommandBarPopup : CommandBarControl, Core.CommandBarPopup, Core9.CommandBarPopup
	{
		private CommandBarControls m_Controls;

		internal CommandBarPopup(CommandBar bar) : base(Core.MsoControlType.msoControlPopup)
		{
			m_Controls = new CommandBarControls(bar);
		}

		public IList<CommandBarControl> Items
		{
			get { return m_Controls.Items.AsReadOnly(); }
		}
		public Core.CommandBarControls Controls
		{
			get { return m_Controls; }
		}
		Core9.CommandBarControls Core9.CommandBarPopup.Controls
		{
			get { return m_Controls; }
		}

		internal override CommandBarControl CopyAs(CommandBarControls parent)
		{
			CommandBarPopup copy = (CommandBarPopup)base.CopyAs(parent);
			copy.m_Controls = new CommandBarControls(parent.Bar);
			foreach (CommandBarControl item in m_Controls.Items)
				copy.m_Controls.Items.Add(item.CopyAs(copy.m_Controls));
			return copy;
		}
	}
}
