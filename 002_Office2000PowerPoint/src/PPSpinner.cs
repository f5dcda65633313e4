/*
 * Declares the managed view of a COM spinner control so .NET code can call it through COM interop.
 * Every accessor is marked InternalCall, so there is no managed body and the runtime forwards each
 * get or set to the COM object, marshalling strings as BSTR and object results as interface
 * pointers. The members taken over from PPControl are declared again with new, in the same order
 * and at dispatch IDs 1001 to 1016. The spinner's own members follow at 2001 to 2006. Because the
 * type is dual, a caller reaches a member either by vtable slot or by DispId, so both the order
 * and the IDs must stay as they are.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Office2000.PowerPoint
{
	// ================================PPSpinner================================

	[ComImport]
	[Guid("914934B0-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface PPSpinner :
			PPControl
	{
		/// <summary>
		/// Application is get-only; the runtime wraps the returned interface pointer in a runtime
		/// callable wrapper before handing it back.
		/// </summary>
		[DispId(1001)]
		new	Office2000.PowerPoint.Application Application
		{
			[DispId(1001)][return:MarshalAs(UnmanagedType.Interface)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1002)]
		new	object Parent
		{
			// Parent comes back as a raw IDispatch typed as object, so callers must cast it or
			// call it late-bound to use it.
			[DispId(1002)][return:MarshalAs(UnmanagedType.IDispatch)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Enable, Visible and Focus take MsoTriState rather than bool, and the enum value passes
		/// to and from the COM side without conversion.
		/// </summary>
		[DispId(1003)]
		new	Office2000.Core.MsoTriState Enable
		{
			[DispId(1003)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1003)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1004)]
		new	Office2000.Core.MsoTriState Visible
		{
			[DispId(1004)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1004)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1005)]
		new	Office2000.Core.MsoTriState Focus
		{
			[DispId(1005)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1005)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1006)]
		new	string Label
		{
			// BStr marshalling makes the runtime build a BSTR from the managed string for the
			// setter, and turn the returned BSTR into a managed string for the getter.
			[DispId(1006)][return:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1006)][param:In][param:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1007)]
		new	int HelpId
		{
			[DispId(1007)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1007)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1008)]
		new	float Left
		{
			[DispId(1008)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1008)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1009)]
		new	float Top
		{
			[DispId(1009)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1009)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1010)]
		new	float Width
		{
			[DispId(1010)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1010)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1011)]
		new	float Height
		{
			[DispId(1011)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1011)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1012)]
		new	int HWND
		{
			// FRestricted marks this getter restricted in the type library; it stays callable
			// from managed code.
			[DispId(1012)][TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// OnSetFocus and OnKillFocus are plain strings passed as BSTR both ways; nothing in this
		/// interface checks or interprets their content.
		/// </summary>
		[DispId(1013)]
		new	string OnSetFocus
		{
			[DispId(1013)][return:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1013)][param:In][param:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1014)]
		new	string OnKillFocus
		{
			[DispId(1014)][return:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1014)][param:In][param:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1015)]
		new	Office2000.PowerPoint.Tags Tags
		{
			[DispId(1015)][return:MarshalAs(UnmanagedType.Interface)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1016)]
		new	string Name
		{
			[DispId(1016)][return:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(1016)][param:In][param:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Members from DispId 2001 on are declared only here, without new; their IDs start a
		/// separate range above the 1001 to 1016 block shared with PPControl.
		/// </summary>
		[DispId(2001)]
		int Minimum
		{
			[DispId(2001)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2001)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(2002)]
		int Maximum
		{
			[DispId(2002)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2002)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(2003)]
		int Increment
		{
			[DispId(2003)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2003)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(2004)]
		int PageChange
		{
			[DispId(2004)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2004)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// CurrentValue is a plain int get and set; no bound against Minimum or Maximum is applied
		/// on the managed side, because each accessor goes straight to the COM object.
		/// </summary>
		[DispId(2005)]
		int CurrentValue
		{
			[DispId(2005)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2005)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// OnAChange is a string passed as BSTR like the focus handlers, and at DispId 2006 it is
		/// the last slot of the interface.
		/// </summary>
		[DispId(2006)]
		string OnAChange
		{
			[DispId(2006)][return:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2006)][param:In][param:MarshalAs(UnmanagedType.BStr)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
