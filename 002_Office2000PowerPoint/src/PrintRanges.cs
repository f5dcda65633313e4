/*
 * Declares the collection of print ranges returned by PrintOptions.Ranges. Add creates a
 * PrintRange from a start and an end, Item and the enumerator read ranges back, and ClearAll
 * empties the set.
 */
namespace Office2000.PowerPoint
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Item") matches DispId 0, so late-bound callers index through Item.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9149345E-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface PrintRanges : Collection
    {
        /// <summary>
        /// Enumerator at DispId -4, converted from IEnumVARIANT by the custom marshaler so that
        /// foreach yields each PrintRange as an object.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        /// <summary>
        /// Both bounds are plain ints passed in; the returned PrintRange reports them through its
        /// read-only Start and End.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PrintRange Add([In] int Start, [In] int End);
        [DispId(0x7d2)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)]
        void ClearAll();
        /// <summary>
        /// Accepts an int index only, unlike Presentations.Item, which takes a VARIANT.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PrintRange Item([In] int index);
        /// <summary>
        /// Parent sits at DispId 0x7d4 in this interface, so late-bound code must not assume the
        /// 0x7d2 that PrintRange uses.
        /// </summary>
        [DispId(0x7d4)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
