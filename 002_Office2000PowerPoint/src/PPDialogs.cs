/*
 * Declares a COM-imported dual collection of PowerPoint dialogs. .NET code uses it to reach
 * dialogs by index or enumeration, to create new ones (plain, tabbed, loaded from a resource DLL,
 * or an alert), and to read its tags and name. Early-bound calls go through the interface's vtable
 * in declaration order, and each member also carries a DispId for late-bound callers. The
 * inherited Collection members are redeclared with new so that they keep their own slots here, so
 * moving or reordering any member shifts every later call.
 */
namespace Office2000.PowerPoint
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using System.Collections;
	
	// dual Disp only interface
	// uuid(9149349E-5A91-11CF-8700-00AA0060263B)
	[Guid("9149349E-5A91-11CF-8700-00AA0060263B")]
	[TypeLibType( TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable )]
	[DefaultMember("Item")]
	[ComImport]
	public interface PPDialogs : Collection
	{
		//
		// properties
		//
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)] [return: MarshalAs( UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )] new IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 10 is restricted in the type library; it takes a plain int
		/// position, whereas Item below takes a variant index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted)] [return: MarshalAs( UnmanagedType.Struct )] new object _Index( [In] int index );
		/// <summary>
		/// Count is redeclared so that it holds its own slot after _Index. It is read-only.
		/// </summary>
		[DispId(11)] new int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(11)] get; }
		/// <summary>
		/// Application has no new modifier, so it is the first member this interface adds beyond
		/// Collection. It is returned as an interface pointer.
		/// </summary>
		[DispId(2001)] Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs( UnmanagedType.Interface )] get; }

		//
		// methods
		//
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs( UnmanagedType.Interface )]
		PPDialog Item ([In][MarshalAs( UnmanagedType.Struct )] object index);

		/// <summary>
		/// AddDialog and AddTabDialog share one signature. Omitted trailing arguments take the
		/// listed defaults: modal, normal positioning and help shown. An omitted ParentWindow is
		/// supplied through IUnknownConstant.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2002)]
		[return: MarshalAs( UnmanagedType.Interface )]
		PPDialog AddDialog ([In] float Left, [In] float Top, [In] float Width, [In] float Height, [In, Optional, DefaultParameterValue( Core.MsoTriState.msoTrue )] Core.MsoTriState Modal, [In, Optional, IUnknownConstant, MarshalAs( UnmanagedType.IUnknown )] object ParentWindow, [In, Optional, DefaultParameterValue( PpDialogPositioning.ppDialogPositionNormal )] PpDialogPositioning Position, [In, Optional, DefaultParameterValue( Core.MsoTriState.msoTrue )] Core.MsoTriState DisplayHelp);

		/// <summary>
		/// The position, size and optional arguments here mirror AddDialog, so any change to one
		/// signature should be checked against the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2003)]
		[return: MarshalAs( UnmanagedType.Interface )]
		PPDialog AddTabDialog ([In] float Left, [In] float Top, [In] float Width, [In] float Height, [In, Optional, DefaultParameterValue( Core.MsoTriState.msoTrue )] Core.MsoTriState Modal, [In, Optional, IUnknownConstant, MarshalAs( UnmanagedType.IUnknown )] object ParentWindow, [In, Optional, DefaultParameterValue( PpDialogPositioning.ppDialogPositionNormal )] PpDialogPositioning Position, [In, Optional, DefaultParameterValue( Core.MsoTriState.msoTrue )] Core.MsoTriState DisplayHelp);

		/// <summary>
		/// LoadDialog passes a resource DLL path as a BSTR and a resource id within it. Unlike the
		/// Add methods, it takes no position, no size and no DisplayHelp flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2004)]
		[return: MarshalAs( UnmanagedType.Interface )]
		PPDialog LoadDialog ([In, MarshalAs( UnmanagedType.BStr )] string resourceDLL, [In] int nResID, [In, Optional, DefaultParameterValue( Core.MsoTriState.msoTrue )] Core.MsoTriState bModal, [In, Optional, IUnknownConstant, MarshalAs( UnmanagedType.IUnknown )] object ParentWindow, [In, Optional, DefaultParameterValue( PpDialogPositioning.ppDialogPositionNormal )] PpDialogPositioning Position);

		/// <summary>
		/// AddAlert takes no arguments and returns a PPAlert rather than a PPDialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2005)]
		[return: MarshalAs( UnmanagedType.Interface )]
		PPAlert AddAlert ();

		/// <summary>
		/// Tags is read-only, so tags are changed through the returned Tags object.
		/// </summary>
		[DispId(2006)] Tags Tags { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2006)][return: MarshalAs( UnmanagedType.Interface )] get; }
		/// <summary>
		/// Name sits between the creation methods and RunCharacterAlert. Its place fixes its vtable
		/// slot, so moving it would misroute RunCharacterAlert.
		/// </summary>
		[DispId(2007)] string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2007)][return: MarshalAs( UnmanagedType.BStr )] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(2007)][param: In][param: MarshalAs( UnmanagedType.BStr )] set; }

		//
		// methods
		//
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2008)]
		PpAlertButton RunCharacterAlert ([In, MarshalAs( UnmanagedType.BStr )] string Text, [In] PpAlertType Type, [In] PpAlertIcon icon, [In, Optional, IUnknownConstant, MarshalAs( UnmanagedType.IUnknown )] object ParentWindow);

	}
}
