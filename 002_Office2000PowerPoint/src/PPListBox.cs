/*
 * Declares the dual COM interface that .NET code uses to read and set a list box's properties and
 * call its methods. MethodImpl InternalCall gives no member a managed body, so each call passes
 * through the runtime-callable wrapper to the COM object, either by vtable slot or by DispId.
 * Naming PPControl as a base does not put its members into this interface's vtable. That is why
 * the members with DispIds 0x3e9 to 0x3f8 are declared again first, and the list-box members
 * follow from 0x7d1. Declaration order fixes slot order, so inserting or reordering members shifts
 * every later slot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Office2000.PowerPoint
{
    /// <summary>
    /// The Guid is the interface ID the runtime queries for when a COM object is cast to PPListBox,
    /// so a changed value makes such casts fail. FDual exposes the members through both the vtable
    /// and IDispatch.
    /// </summary>
    [ComImport, Guid("914934A8-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPListBox : PPControl
    {
        [DispId(0x3e9)]
        Application Application { [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Marshaled as IDispatch into a plain object, so callers must cast it or bind late to use
        /// it.
        /// </summary>
        [DispId(0x3ea)]
        object Parent { [DispId(0x3ea), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Enable, Visible and Focus each give the getter and setter one shared DispId, which is
        /// how IDispatch pairs a property's read and write.
        /// </summary>
        [DispId(0x3eb)]
        Office2000.Core.MsoTriState Enable { [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3ec)]
        Office2000.Core.MsoTriState Visible { [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3ed)]
        Office2000.Core.MsoTriState Focus { [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The string crosses as a BSTR in both directions, and every string property below is
        /// marshaled the same way.
        /// </summary>
        [DispId(0x3ee)]
        string Label { [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3ef)]
        int HelpId { [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Left, Top, Width and Height are single-precision floats, so a double must be cast
        /// explicitly before it is assigned.
        /// </summary>
        [DispId(0x3f0)]
        float Left { [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3f1)]
        float Top { [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3f2)]
        float Width { [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3f3)]
        float Height { [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// FRestricted marks the getter restricted, keeping it out of late-bound browsing. A
        /// 32-bit int holds the window handle, so it cannot carry a full 64-bit handle.
        /// </summary>
        [DispId(0x3f4)]
        int HWND { [DispId(0x3f4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x3f5)]
        string OnSetFocus { [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f6)]
        string OnKillFocus { [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f7)]
        Tags Tags { [DispId(0x3f7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3f8)]
        string Name { [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Getter only, returning a PPStrings COM interface rather than a managed collection.
        /// </summary>
        [DispId(0x7d1)]
        PPStrings Strings { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The list-box members start at DispId 0x7d1 (2001), the same number PPPushButton gives
        /// Click, so a DispId identifies a member only within one interface.
        /// </summary>
        [DispId(0x7d2)]
        PpListBoxSelectionStyle SelectionStyle { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// MarshalAs Struct sends the argument as a VARIANT, so a managed array passed here crosses
        /// as a SAFEARRAY inside that VARIANT.
        /// </summary>
        [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTabStops([In, MarshalAs(UnmanagedType.Struct)] object safeArrayTabStops);

        [DispId(0x7d4)]
        int FocusItem { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// TopItem has no setter, unlike FocusItem above, so it can be read but not assigned.
        /// </summary>
        [DispId(0x7d5)]
        int TopItem { [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x7d6)]
        string OnSelectionChange { [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x7d7)]
        string OnDoubleClick { [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// IndexerName gives the indexer the .NET name IsSelected, the type library's name for DispId
        /// 0x3e7. Renaming it would break callers that bind by name.
        /// </summary>
        [IndexerName("IsSelected")]
        [DispId(0x3e7)]
        Office2000.Core.MsoTriState this[[In] int index]
        {
            // Both accessors take the item index as their first argument, and the setter passes
            // the MsoTriState value after it, as a COM indexed property put does.
            [DispId(0x3e7), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3e7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall)]
        void Abbreviate([In] PpListBoxAbbreviationStyle Style);

        /// <summary>
        /// Getter only, returning the same enum type that Abbreviate takes as its Style argument.
        /// </summary>
        [DispId(0x7d9)]
        PpListBoxAbbreviationStyle IsAbbreviated { [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
