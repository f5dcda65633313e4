/*
 * Declares two COM interop interfaces through which managed code reads and sets properties of
 * PowerPoint dialog controls, a group box and an icon, held by the host process. No accessor has a
 * managed body. The runtime routes each call to the COM object, either through the vtable slot
 * fixed by the member's position or, for late binding, through IDispatch using the DispId. Both
 * interfaces declare the same sixteen members with DispIds 1001 to 1016, and the icon adds one
 * more.
 */
namespace Office2000.PowerPoint
{
    using Office2000;
    using Office2000.Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to PPGroupBox, so it must match the registered interface exactly. FDual allows calls through
    /// either the vtable or IDispatch, and FNonExtensible marks the dispatch member set as fixed.
    /// </summary>
    [ComImport, Guid("914934B2-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPGroupBox : PPControl
    {
        /// <summary>
        /// Members are declared again here even though PPGroupBox extends PPControl, because a
        /// ComImport interface's vtable covers only the members it declares itself. Declaration
        /// order fixes the slot each accessor calls, so reordering or inserting members would
        /// invoke the wrong native method.
        /// </summary>
        [DispId(0x3e9)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Parent is marshaled as an IDispatch pointer, so the caller gets a plain object and must
        /// cast it or late-bind to reach the container.
        /// </summary>
        [DispId(0x3ea)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ea)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Enable, Visible and Focus use MsoTriState rather than bool to match the COM property
        /// type, and each setter passes its value in only.
        /// </summary>
        [DispId(0x3eb)]
        MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [param: In] set; }
        [DispId(0x3ec)]
        MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] [param: In] set; }
        [DispId(0x3ed)]
        MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [param: In] set; }
        /// <summary>
        /// Strings cross as BSTRs. The interop marshaler converts them to and from managed strings
        /// and handles the native allocation.
        /// </summary>
        [DispId(0x3ee)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3ef)]
        int HelpId { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [param: In] set; }
        /// <summary>
        /// Left, Top, Width and Height are single-precision floats. The managed side checks no unit
        /// or range, so any value set is passed to the host as given.
        /// </summary>
        [DispId(0x3f0)]
        float Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [param: In] set; }
        [DispId(0x3f1)]
        float Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [param: In] set; }
        [DispId(0x3f2)]
        float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] [param: In] set; }
        [DispId(0x3f3)]
        float Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] [param: In] set; }
        /// <summary>
        /// HWND is marshaled as a 32-bit int, so a window handle held in a wider value on a 64-bit
        /// process can be truncated here. FRestricted keeps it from late-bound
        /// browsing.
        /// </summary>
        [DispId(0x3f4)]
        int HWND { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f4), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; }
        /// <summary>
        /// OnSetFocus and OnKillFocus are plain BSTR string properties; the managed side attaches
        /// no handler and does not validate the text.
        /// </summary>
        [DispId(0x3f5)]
        string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3f6)]
        string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Tags returns an interface pointer wrapped in a runtime callable wrapper, and the caller
        /// holds a COM reference until that wrapper is released.
        /// </summary>
        [DispId(0x3f7)]
        Tags Tags { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x3f8)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// PPIcon has its own interface ID but the same layout as PPGroupBox for its first sixteen
    /// members. A cast still requires the COM object to answer this Guid in QueryInterface, so
    /// matching DispIds alone do not make the two interfaces interchangeable.
    /// </summary>
    [ComImport, Guid("914934AE-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPIcon : PPControl
    {
        [DispId(0x3e9)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x3ea)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ea)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x3eb)]
        MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [param: In] set; }
        [DispId(0x3ec)]
        MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] [param: In] set; }
        [DispId(0x3ed)]
        MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [param: In] set; }
        [DispId(0x3ee)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3ef)]
        int HelpId { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [param: In] set; }
        [DispId(0x3f0)]
        float Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [param: In] set; }
        [DispId(0x3f1)]
        float Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [param: In] set; }
        [DispId(0x3f2)]
        float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] [param: In] set; }
        [DispId(0x3f3)]
        float Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] [param: In] set; }
        /// <summary>
        /// Declared exactly as in PPGroupBox, with the same int return type and restricted flag.
        /// </summary>
        [DispId(0x3f4)]
        int HWND { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f4), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; }
        [DispId(0x3f5)]
        string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3f6)]
        string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3f7)]
        Tags Tags { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x3f8)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// ResourceID comes last, so it takes the vtable slot after Name. Its DispId 0x7d1 is 2001,
        /// outside the 1001 to 1016 block of shared members. New members belong after it so that
        /// existing slots stay where they are.
        /// </summary>
        [DispId(0x7d1)]
        int ResourceID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] [param: In] set; }
    }
}
