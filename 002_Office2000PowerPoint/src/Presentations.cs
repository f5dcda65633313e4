/*
 * Declares the dual collection interface over presentations, callable either through its vtable or
 * late-bound by DispId. Item, Add and Open each return a Presentation wrapper, and GetEnumerator
 * lets foreach walk the same set.
 */
namespace Office2000.PowerPoint
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Office2000.Core;

    /// <summary>
    /// Dual dispatch interface; DefaultMember("Item") matches DispId 0, the default member for
    /// late-bound callers.
    /// </summary>
    [ComImport, Guid("91493462-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Presentations : Collection
    {
        /// <summary>
        /// DispId -4 is the standard enumerator slot; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which is what lets foreach work here.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Restricted accessor whose result is marshaled as a VARIANT, so the caller gets an object
        /// and must cast it.
        /// </summary>
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(0x7d1)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The index travels as a VARIANT, so the caller picks its type; PrintRanges.Item, by
        /// contrast, takes only an int.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Presentation Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Presentation Add([In] MsoTriState WithWindow = MsoTriState.msoTrue);
        /// <summary>
        /// Only FileName is required; omitted flags send msoFalse for ReadOnly and Untitled and
        /// msoTrue for WithWindow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Presentation Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] MsoTriState ReadOnly = MsoTriState.msoFalse, [In] MsoTriState Untitled = MsoTriState.msoFalse, [In] MsoTriState WithWindow = MsoTriState.msoTrue);
    }
}
