// Stand-in for Office's type library Microsoft.Office.Core (the Office shared library, version 12 and
// later): declarations only, of the members the add-in calls, shaped like the interop assembly.
namespace Microsoft.Office.Core
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	public enum MsoButtonStyle
	{
		msoButtonCaption = 2,
		msoButtonIconAndCaption = 3
	}

	public enum MsoControlType
	{
		msoControlButton = 1,
		msoControlPopup = 10
	}

	public enum MsoBarPosition
	{
		msoBarTop = 1
	}

	public enum MsoBarProtection
	{
		msoBarNoCustomize = 1,
		msoBarNoResize = 2,
		msoBarNoVerticalDock = 32
	}

	public enum MsoAppLanguageID
	{
		msoLanguageIDUI = 2
	}

	[ComImport, Guid("000C0302-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBars : IEnumerable
	{
		[DispId(-4)] new IEnumerator GetEnumerator();
		[DispId(0x60030001)] CommandBar ActiveMenuBar { get; }
		[DispId(0x60030002)] CommandBar Add([In, Optional] object Name, [In, Optional] object Position, [In, Optional] object MenuBar, [In, Optional] object Temporary);
	}

	/// <summary>
	/// Extends the Office 2000 command bar, so that a bar of this set can be handed to code written
	/// against Office2000.Core; Protection is redeclared with this set's enum.
	/// </summary>
	[ComImport, Guid("000C0304-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBar : Office2000.Core.CommandBar
	{
		[DispId(0x60030003)] CommandBarControls Controls { get; }
		[DispId(0x60030005)] void Delete();
		[DispId(0x60030007)] int Left { get; set; }
		[DispId(0x6003000a)] string Name { get; set; }
		[DispId(0x6003000e)] MsoBarPosition Position { get; set; }
		[DispId(0x6003000f)] int RowIndex { get; set; }
		[DispId(0x60030010)] new MsoBarProtection Protection { get; set; }
		[DispId(0x60030013)] int Top { get; set; }
		[DispId(0x60030015)] bool Visible { get; set; }
	}

	/// <summary>
	/// Add is inherited from the Office 2000 declaration, so here it returns
	/// Office2000.Core.CommandBarControl. The library's
	/// Microsoft.Office.Core.CommandBarControls.Add returns
	/// Microsoft.Office.Core.CommandBarControl.
	/// </summary>
	[ComImport, Guid("000C0306-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarControls : Office2000.Core.CommandBarControls
	{
	}

	[ComImport, Guid("000C0308-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarControl
	{
		[DispId(0x60030001)] bool BeginGroup { get; set; }
		[DispId(0x60030004)] string Caption { get; set; }
		[DispId(0x60030009)] bool Enabled { get; set; }
		[DispId(0x6003000e)] int Id { get; }
		[DispId(0x6003000f)] int InstanceId { get; }
		[DispId(0x60030010)] CommandBarControl Move([In, Optional] object Bar, [In, Optional] object Before);
		[DispId(0x6003001b)] string Tag { get; set; }
		[DispId(0x6003001c)] string TooltipText { get; set; }
		[DispId(0x6003001e)] MsoControlType Type { get; }
		[DispId(0x6003001f)] bool Visible { get; set; }
		[DispId(0x60030020)] int Width { get; set; }
	}

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	[ComImport, Guid("000C030E-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarButton : CommandBarControl
	{
		[DispId(0x60040003)] int FaceId { get; set; }
		[DispId(0x6004000c)] MsoButtonStyle Style { get; set; }
		[DispId(0x6004000f)] stdole.IPictureDisp Picture { get; set; }
		[DispId(0x60040011)] stdole.IPictureDisp Mask { get; set; }
		event _CommandBarButtonEvents_ClickEventHandler Click;
	}

	[ComImport, Guid("000C030A-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarPopup : CommandBarControl
	{
		[DispId(0x60040001)] CommandBarControls Controls { get; }
	}

	[ComImport, Guid("000C0353-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface LanguageSettings
	{
		/// <summary>LanguageID is an indexed property in the type library; C# reaches it through its accessor.</summary>
		[DispId(1)] int get_LanguageID([In] MsoAppLanguageID Id);
	}

	/// <summary>
	/// Office's IRibbonUI also has Invalidate, which refreshes every control; this stub declares
	/// only InvalidateControl.
	/// </summary>
	[ComImport, Guid("000C03A7-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface IRibbonUI
	{
		[DispId(2)] void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
	}

	/// <summary>
	/// The library's IRibbonControl also carries Context and Tag; this stub gives only Id.
	/// </summary>
	[ComImport, Guid("000C0395-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface IRibbonControl
	{
		[DispId(1)] string Id { get; }
	}

	[ComImport, Guid("000C0396-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface IRibbonExtensibility
	{
		[DispId(1)] string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
	}
}
