/*
 * Declares the managed view of a COM static text control so .NET code can call it through COM
 * interop. It follows the same pattern as PPSpinner: the PPControl members are declared again with
 * new, in base order and at dispatch IDs 1001 to 1016, and the text-specific colour members follow
 * at 2001 to 2004. Every accessor is InternalCall, so the runtime forwards each get or set to the
 * COM object and no managed code runs. The type is dual, so a member is reached by vtable slot or
 * by a fixed DispId, and reordering or renumbering members would send calls to the wrong member.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace Office2000.PowerPoint
{
	// ================================PPStaticText================================

	[ComImport]
	[Guid("914934AC-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface PPStaticText :
			PPControl
	{
		/// <summary>
		/// Application has no setter; the returned PowerPoint Application interface pointer is
		/// wrapped by the runtime before it reaches the caller.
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
			// With IDispatch marshalling, the concrete type of Parent is not known here, and
			// callers get an object that they must cast or call late-bound.
			[DispId(1002)][return:MarshalAs(UnmanagedType.IDispatch)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Enable, Visible and Focus use MsoTriState values, which pass through as plain enum
		/// values with no BSTR or interface conversion.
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

		/// <summary>
		/// Left, Top, Width and Height are float values passed by value to and from the COM object;
		/// no unit conversion happens in this interface.
		/// </summary>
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
			// Restricted in the type library, but still part of the slot
			// layout, so it cannot be removed.
			[DispId(1012)][TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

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

		/// <summary>
		/// Tags is get-only here; like Application, its returned interface pointer is wrapped by
		/// the runtime.
		/// </summary>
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
		/// UseForegroundColor and UseBackgroundColor are MsoTriState values declared only on this
		/// interface, at DispIds 2001 and 2002.
		/// </summary>
		[DispId(2001)]
		Office2000.Core.MsoTriState UseForegroundColor
		{
			[DispId(2001)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2001)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(2002)]
		Office2000.Core.MsoTriState UseBackgroundColor
		{
			[DispId(2002)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2002)][param:In][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// ComAliasName records the int as MsoRGBType in the type information only; at run time the
		/// value is a plain 32-bit int passed through unchanged.
		/// </summary>
		[DispId(2003)]
		[ComAliasName("Office2000.Core.MsoRGBType")]
		int ForegroundColor
		{
			[DispId(2003)][return:ComAliasName("Office2000.Core.MsoRGBType")][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2003)][param:In][param:ComAliasName("Office2000.Core.MsoRGBType")][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The value is the same int alias (MsoRGBType) as ForegroundColor.
		/// </summary>
		[DispId(2004)]
		[ComAliasName("Office2000.Core.MsoRGBType")]
		int BackgroundColor
		{
			// The getter and setter repeat the alias on their return value and parameter, so each
			// accessor's signature carries the MsoRGBType type as well.
			[DispId(2004)][return:ComAliasName("Office2000.Core.MsoRGBType")][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
			[DispId(2004)][param:In][param:ComAliasName("Office2000.Core.MsoRGBType")][MethodImplAttribute(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
