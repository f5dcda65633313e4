/*
 * Declares a COM collection of strings for use from .NET. Count reports the size, Item reads one
 * string, and Add, Insert and Delete change the contents, with the runtime forwarding each call to
 * the COM object. GetEnumerator lets foreach walk the collection through the enumerator marshaler,
 * and Item is the default member.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;


namespace Office2000.PowerPoint
{
	// ================================PPStrings================================

	[ComImport]
	[Guid("914934A9-5A91-11CF-8700-00AA0060263B")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface PPStrings :
			Collection
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum ID, and the custom marshaler wraps the returned
		/// IEnumVARIANT as a managed IEnumerator.
		/// </summary>
		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImplAttribute(MethodImplOptions.InternalCall)]
		new	System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// _Index returns a VARIANT marshalled to object, whereas Item returns a BSTR string.
		/// </summary>
		[DispId(10)]
		[return:MarshalAs(UnmanagedType.Struct)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImplAttribute(MethodImplOptions.InternalCall)]
		new	object _Index([In] int index);

		[DispId(11)]
		new	int Count
		{
			[DispId(11)][MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0)]
		[return:MarshalAs(UnmanagedType.BStr)]
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		string Item([In] int index);

		[DispId(2001)]
		[return:MarshalAs(UnmanagedType.BStr)]
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		string Add([In][MarshalAs(UnmanagedType.BStr)] string String);

		[DispId(2002)]
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Insert([In][MarshalAs(UnmanagedType.BStr)] string String, [In] int Position);

		[DispId(2003)]
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Delete([In] int index);
	}
}
