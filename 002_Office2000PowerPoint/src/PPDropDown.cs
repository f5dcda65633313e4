/*
 * Declares two COM-imported dual interfaces for PowerPoint dialog controls, a drop-down and a
 * drop-down with an edit field. Both redeclare every PPControl member with new under DispIds 1001
 * to 1016 so that those members fill the first vtable slots in the same order. Both then add list
 * members from DispId 2001: a read-only PPStrings item collection, a focused item index and a
 * selection-change string. PPDropDownEdit repeats PPDropDown's layout member for member and
 * appends one further string, OnEdit. Neither interface inherits from the other.
 */
namespace Office2000.PowerPoint
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	// dual Disp only interface
	// uuid(914934B5-5A91-11CF-8700-00AA0060263B)
	[Guid("914934B5-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType( TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable )]
	[ComImport]
	public interface PPDropDown : PPControl
	{
		//
		// properties
		//
		[DispId(1001)] new Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1001)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// Parent is marshalled as IDispatch and typed object, so callers get a late-bound object
		/// and must cast it or use dynamic to reach its members.
		/// </summary>
		[DispId(1002)] new object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1002)][return: MarshalAs( UnmanagedType.IDispatch )] get; }
		/// <summary>
		/// Enable, Visible and Focus use MsoTriState rather than bool. Each has a getter and a
		/// setter under the same DispId.
		/// </summary>
		[DispId(1003)] new Core.MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1003)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1003)][param: In] set; }
		[DispId(1004)] new Core.MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1004)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1004)][param: In] set; }
		[DispId(1005)] new Core.MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1005)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1005)][param: In] set; }
		/// <summary>
		/// Label is marshalled as a BSTR both ways. The In attribute on the setter passes the
		/// string to COM only, with nothing copied back.
		/// </summary>
		[DispId(1006)] new string Label { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1006)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1006)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		/// <summary>
		/// HelpId is a plain int. The value set is passed straight to the COM object with no check
		/// in this declaration.
		/// </summary>
		[DispId(1007)] new int HelpId { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1007)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1007)][param: In] set; }
		/// <summary>
		/// Left, Top, Width and Height are separate float properties. Moving and resizing a control
		/// therefore takes four setter calls, one per value.
		/// </summary>
		[DispId(1008)] new float Left { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1008)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1008)][param: In] set; }
		[DispId(1009)] new float Top { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1009)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1009)][param: In] set; }
		[DispId(1010)] new float Width { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1010)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1010)][param: In] set; }
		[DispId(1011)] new float Height { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1011)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1011)][param: In] set; }
		/// <summary>
		/// HWND is read-only and restricted in the type library; it is a 32-bit int, so a handle wider
		/// than that cannot be represented through this member.
		/// </summary>
		[DispId(1012)] new int HWND { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1012), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; }
		/// <summary>
		/// OnSetFocus and OnKillFocus are stored and returned as BSTR strings. Nothing in this
		/// interface checks their content.
		/// </summary>
		[DispId(1013)] new string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1013)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1013)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		[DispId(1014)] new string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1014)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1014)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		/// <summary>
		/// Tags is read-only, so tags are changed through the returned Tags object rather than by
		/// assigning a new one.
		/// </summary>
		[DispId(1015)] new Tags Tags { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1015)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// Name closes the shared range at 1016. The drop-down's own members start at 2001, so the
		/// two ranges cannot collide.
		/// </summary>
		[DispId(1016)] new string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1016)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1016)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		/// <summary>
		/// Strings is read-only, so list items are added or removed through the returned PPStrings
		/// object.
		/// </summary>
		[DispId(2001)] PPStrings Strings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// FocusItem is an int index with no range check here. Any value set is handed to the COM
		/// object as is.
		/// </summary>
		[DispId(2002)] int FocusItem { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)][param: In] set; }
		/// <summary>
		/// OnSelectionChange is a BSTR string like the focus strings. It is the last slot of
		/// PPDropDown, so nothing may be inserted before it without shifting calls.
		/// </summary>
		[DispId(2003)] string OnSelectionChange { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2003)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2003)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }

	}

	// dual Disp only interface
	// uuid(914934B6-5A91-11CF-8700-00AA0060263B)
	[Guid("914934B6-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType( TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable )]
	[ComImport]
	public interface PPDropDownEdit : PPControl
	{
		//
		// properties
		//
		[DispId(1001)] new Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1001)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// From here to OnSelectionChange, the members repeat PPDropDown's one for one. An edit to
		/// a shared member there has to be made here too, since the two interfaces are declared
		/// separately.
		/// </summary>
		[DispId(1002)] new object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1002)][return: MarshalAs( UnmanagedType.IDispatch )] get; }
		/// <summary>
		/// Enable, Visible and Focus again use MsoTriState under DispIds 1003 to 1005, in the same
		/// order as in PPDropDown.
		/// </summary>
		[DispId(1003)] new Core.MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1003)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1003)][param: In] set; }
		[DispId(1004)] new Core.MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1004)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1004)][param: In] set; }
		[DispId(1005)] new Core.MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1005)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1005)][param: In] set; }
		[DispId(1006)] new string Label { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1006)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1006)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		[DispId(1007)] new int HelpId { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1007)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1007)][param: In] set; }
		/// <summary>
		/// The position and size setters again take one float per call, so a full move and resize
		/// is four calls.
		/// </summary>
		[DispId(1008)] new float Left { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1008)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1008)][param: In] set; }
		[DispId(1009)] new float Top { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1009)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1009)][param: In] set; }
		[DispId(1010)] new float Width { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1010)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1010)][param: In] set; }
		[DispId(1011)] new float Height { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1011)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1011)][param: In] set; }
		/// <summary>
		/// Read-only and restricted in the type library, as in PPDropDown.
		/// </summary>
		[DispId(1012)] new int HWND { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1012), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; }
		/// <summary>
		/// OnSetFocus and OnKillFocus are stored as BSTR strings, exactly as in PPDropDown.
		/// </summary>
		[DispId(1013)] new string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1013)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1013)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		[DispId(1014)] new string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1014)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1014)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		[DispId(1015)] new Tags Tags { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1015)][return: MarshalAs( UnmanagedType.Interface )] get; }
		[DispId(1016)] new string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1016)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1016)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		/// <summary>
		/// Strings again opens the 2001 range and is read-only, so items change only through
		/// PPStrings.
		/// </summary>
		[DispId(2001)] PPStrings Strings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// FocusItem passes any int straight through, with no bounds check in this declaration.
		/// </summary>
		[DispId(2002)] int FocusItem { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)][param: In] set; }
		[DispId(2003)] string OnSelectionChange { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2003)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2003)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }
		/// <summary>
		/// OnEdit is the one member PPDropDownEdit adds. Because it follows OnSelectionChange, all
		/// earlier slots line up with PPDropDown's.
		/// </summary>
		[DispId(2004)] string OnEdit { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2004)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2004)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }

	}
}
