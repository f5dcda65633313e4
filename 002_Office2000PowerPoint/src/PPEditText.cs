namespace Office2000.PowerPoint {
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Office2000.Core;

// Interface PPEditText
// 
//Usage: Public Text As PPEditText

[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("914934AD-5A91-11CF-8700-00AA0060263B")]
public interface PPEditText : PPControl
{
	// Property Application
	//Usage: [Y] = Text.Application
	// Attributes: ReadOnly
	[DispId(1001)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new Application Application{
		// Each accessor is re-declared with "new" because a ComImport interface does not take its
		// vtable slots from PPControl. The members here must keep the same order, types and
		// DispIds as the inherited ones, or calls land in the wrong slot.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	// Property Parent
	//Usage: [Y] = Text.Parent
	// Attributes: ReadOnly
	[DispId(1002)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	new object Parent{
		// Returned as IDispatch, so callers get a late-bound object and must cast or use
		// reflection to reach the parent's members.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	// Property Enable
	//Usage: Text.Enable = [X]
	//Usage: [X] = Text.Enable
	[DispId(1003)]
	new Office2000.Core.MsoTriState Enable{
		// Getter before setter in every property. The declaration order fixes the vtable slot
		// order, so swapping them or moving a property shifts every later slot.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		get;
		// [param: In] marshals the value one way only. Changes the COM side makes to the argument
		// are not copied back.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		[param: In]
		set;
	}

	// Property Visible
	//Usage: Text.Visible = [X]
	//Usage: [X] = Text.Visible
	[DispId(1004)]
	new Office2000.Core.MsoTriState Visible{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		[param: In]
		set;
	}

	// Property Focus
	//Usage: Text.Focus = [X]
	//Usage: [X] = Text.Focus
	[DispId(1005)]
	new Office2000.Core.MsoTriState Focus{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		[param: In]
		set;
	}

	// Property Label
	//Usage: Text.Label = [X]
	//Usage: [X] = Text.Label
	[DispId(1006)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Label{
		// Strings cross as BSTR in both directions. A null .NET string is sent as a null BSTR,
		// which the COM side may treat like an empty one.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		// The setter repeats the BStr marshalling so that reading and writing use the same string
		// layout.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property HelpId
	//Usage: Text.HelpId = [X]
	//Usage: [X] = Text.HelpId
	[DispId(1007)]
	new int HelpId{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		[param: In]
		set;
	}

	// Property Left
	//Usage: Text.Left = [X]
	//Usage: [X] = Text.Left
	[DispId(1008)]
	new float Left{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		[param: In]
		set;
	}

	// Property Top
	//Usage: Text.Top = [X]
	//Usage: [X] = Text.Top
	[DispId(1009)]
	new float Top{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		[param: In]
		set;
	}

	// Property Width
	//Usage: Text.Width = [X]
	//Usage: [X] = Text.Width
	[DispId(1010)]
	new float Width{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1010)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1010)]
		[param: In]
		set;
	}

	// Property Height
	//Usage: Text.Height = [X]
	//Usage: [X] = Text.Height
	[DispId(1011)]
	new float Height{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1011)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1011)]
		[param: In]
		set;
	}

	// Property HWND
	//Usage: [X] = Text.HWND
	// Attributes: ReadOnly
	[DispId(1012)]
	new int HWND{
		// FRestricted: the member stays callable from .NET but is kept from scripting and
		// browsing tools.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1012)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		get;
	}

	// Property OnSetFocus
	//Usage: Text.OnSetFocus = [X]
	//Usage: [X] = Text.OnSetFocus
	[DispId(1013)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string OnSetFocus{
		// Holds a handler name as text, not a delegate. No .NET callback is registered, and what
		// the string refers to is resolved by the COM side.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1013)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1013)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property OnKillFocus
	//Usage: Text.OnKillFocus = [X]
	//Usage: [X] = Text.OnKillFocus
	[DispId(1014)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string OnKillFocus{
		// Same string-handler form as OnSetFocus, under its own DispId.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1014)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1014)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property Tags
	//Usage: [Y] = Text.Tags
	// Attributes: ReadOnly
	[DispId(1015)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new Tags Tags{
		// Read-only. The returned Tags object is a live COM reference, not a snapshot.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1015)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	// Property Name
	//Usage: Text.Name = [X]
	//Usage: [X] = Text.Name
	[DispId(1016)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Name{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1016)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1016)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property MultiLine
	//Usage: Text.MultiLine = [X]
	//Usage: [X] = Text.MultiLine
	[DispId(2001)]
	Office2000.Core.MsoTriState MultiLine{
		// Members from DispId 2001 on belong to the text box itself and carry no "new". They
		// occupy slots after all the inherited PPControl slots, so they must stay below them.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2001)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2001)]
		[param: In]
		set;
	}

	// Property VerticalScrollBar
	//Usage: Text.VerticalScrollBar = [X]
	//Usage: [X] = Text.VerticalScrollBar
	[DispId(2002)]
	Office2000.Core.MsoTriState VerticalScrollBar{
		// MsoTriState rather than bool. Values other than true and false can come back, so callers
		// should not map the result straight to a bool.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2002)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2002)]
		[param: In]
		set;
	}

	// Property WordWrap
	//Usage: Text.WordWrap = [X]
	//Usage: [X] = Text.WordWrap
	[DispId(2003)]
	Office2000.Core.MsoTriState WordWrap{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2003)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2003)]
		[param: In]
		set;
	}

	// Property ReadOnly
	//Usage: Text.ReadOnly = [X]
	//Usage: [X] = Text.ReadOnly
	[DispId(2004)]
	Office2000.Core.MsoTriState ReadOnly{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2004)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2004)]
		[param: In]
		set;
	}

	// Property Text
	//Usage: Text.Text = [X]
	//Usage: [X] = Text.Text
	[DispId(2005)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Text{
		// The whole contents are copied as one BSTR on each get or set. Reading in a loop costs a
		// COM call every time.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2005)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2005)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property MaxLength
	//Usage: Text.MaxLength = [X]
	//Usage: [X] = Text.MaxLength
	[DispId(2006)]
	int MaxLength{
		// A plain int. Any range or meaning for zero or negative values is enforced by the COM
		// side.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2006)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2006)]
		[param: In]
		set;
	}

	// Property OnAChange
	//Usage: Text.OnAChange = [X]
	//Usage: [X] = Text.OnAChange
	[DispId(2007)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string OnAChange{
		// Fires by handler name like OnSetFocus. The DispId must match the type library, or
		// late-bound calls reach another member.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2007)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2007)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

}

// Interface PPFrame
// 
//Usage: Public Text As PPFrame

[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("914934B3-5A91-11CF-8700-00AA0060263B")]
public interface PPFrame : PPControl
{
	// Property Application
	//Usage: [Y] = Text.Application
	// Attributes: ReadOnly
	[DispId(1001)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new Application Application{
		// The frame repeats the whole PPControl member list for the same vtable reason as
		// PPEditText. It adds no members of its own, so its layout ends after DispId 1016.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	// Property Parent
	//Usage: [Y] = Text.Parent
	// Attributes: ReadOnly
	[DispId(1002)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	new object Parent{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get;
	}

	// Property Enable
	//Usage: Text.Enable = [X]
	//Usage: [X] = Text.Enable
	[DispId(1003)]
	new Office2000.Core.MsoTriState Enable{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		[param: In]
		set;
	}

	// Property Visible
	//Usage: Text.Visible = [X]
	//Usage: [X] = Text.Visible
	[DispId(1004)]
	new Office2000.Core.MsoTriState Visible{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		[param: In]
		set;
	}

	// Property Focus
	//Usage: Text.Focus = [X]
	//Usage: [X] = Text.Focus
	[DispId(1005)]
	new Office2000.Core.MsoTriState Focus{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		[param: In]
		set;
	}

	// Property Label
	//Usage: Text.Label = [X]
	//Usage: [X] = Text.Label
	[DispId(1006)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Label{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property HelpId
	//Usage: Text.HelpId = [X]
	//Usage: [X] = Text.HelpId
	[DispId(1007)]
	new int HelpId{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		[param: In]
		set;
	}

	// Property Left
	//Usage: Text.Left = [X]
	//Usage: [X] = Text.Left
	[DispId(1008)]
	new float Left{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1008)]
		[param: In]
		set;
	}

	// Property Top
	//Usage: Text.Top = [X]
	//Usage: [X] = Text.Top
	[DispId(1009)]
	new float Top{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1009)]
		[param: In]
		set;
	}

	// Property Width
	//Usage: Text.Width = [X]
	//Usage: [X] = Text.Width
	[DispId(1010)]
	new float Width{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1010)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1010)]
		[param: In]
		set;
	}

	// Property Height
	//Usage: Text.Height = [X]
	//Usage: [X] = Text.Height
	[DispId(1011)]
	new float Height{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1011)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1011)]
		[param: In]
		set;
	}

	// Property HWND
	//Usage: [X] = Text.HWND
	// Attributes: ReadOnly
	[DispId(1012)]
	new int HWND{
		// Restricted in the same way as the text box's HWND getter.
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1012)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		get;
	}

	// Property OnSetFocus
	//Usage: Text.OnSetFocus = [X]
	//Usage: [X] = Text.OnSetFocus
	[DispId(1013)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string OnSetFocus{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1013)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1013)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property OnKillFocus
	//Usage: Text.OnKillFocus = [X]
	//Usage: [X] = Text.OnKillFocus
	[DispId(1014)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string OnKillFocus{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1014)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1014)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	// Property Tags
	//Usage: [Y] = Text.Tags
	// Attributes: ReadOnly
	[DispId(1015)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new Tags Tags{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1015)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	// Property Name
	//Usage: Text.Name = [X]
	//Usage: [X] = Text.Name
	[DispId(1016)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Name{
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1016)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1016)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

}

}
