/*
 * Declares the COM view of a PowerPoint bitmap button. Calls on it go through the runtime's COM
 * interop to the host object, not to managed code. It derives from PPControl but restates every
 * base member with the same DispIds and in the same order before adding its own. A ComImport
 * interface gets no vtable slots from its base, and the slots follow declaration order. Shared
 * members use DispIds 0x3e9 through 0x3f8, and button members start at 0x7d1.
 */
namespace Office2000.PowerPoint
{
    using Office2000.Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid selects the COM interface to query for. FDual lets callers bind by vtable or
    /// through IDispatch by DispId. FNonExtensible marks the dispatch set as fixed to these
    /// members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("914934A7-5A91-11CF-8700-00AA0060263B")]
    public interface PPBitmapButton : PPControl
    {
        /// <summary>
        /// Application comes back as a typed interface, while Parent below is marshalled as a plain
        /// IDispatch object, so callers must cast it or use late binding.
        /// </summary>
        [DispId(0x3e9)]
        Application Application { [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3ea)]
        object Parent { [DispId(0x3ea), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x3eb)]
        MsoTriState Enable { [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3ec)]
        MsoTriState Visible { [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3ed)]
        MsoTriState Focus { [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3ee)]
        string Label { [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3ef)]
        int HelpId { [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f0)]
        float Left { [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f1)]
        float Top { [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f2)]
        float Width { [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f3)]
        float Height { [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// HWND is read-only and marked FRestricted, which hides it from late-bound browsing. It is
        /// returned as a 32-bit int.
        /// </summary>
        [DispId(0x3f4)]
        int HWND { [DispId(0x3f4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x3f5)]
        string OnSetFocus { [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f6)]
        string OnKillFocus { [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f7)]
        Tags Tags { [DispId(0x3f7), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3f8)]
        string Name { [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Click is a method and the first member past the shared block, so it takes the first
        /// button DispId, 0x7d1 (2001 decimal). Moving it would shift every later vtable slot.
        /// </summary>
        [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();

        [DispId(0x7d2)]
        int ResourceID { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// OnPressed is a BSTR-marshalled string like OnSetFocus and OnKillFocus, and nothing here
        /// interprets its content. A null managed string crosses as a null BSTR.
        /// </summary>
        [DispId(0x7d3)]
        string OnPressed { [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// IsDefault and IsEscape are typed MsoTriState rather than bool, so values are Office
        /// tri-state enum members passed by value through [In] setters.
        /// </summary>
        [DispId(0x7d4)]
        MsoTriState IsDefault { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x7d5)]
        MsoTriState IsEscape { [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
    }
}
