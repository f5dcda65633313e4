/*
 * Declares the base COM interface for PowerPoint controls. It lists the common properties that
 * derived control interfaces repeat with identical DispIds, 0x3e9 through 0x3f8. Every accessor is
 * InternalCall, so the runtime forwards each call to the COM object and no managed body exists.
 * Strings cross as BSTRs, tri-state flags as MsoTriState, and position and size as
 * single-precision floats.
 */
namespace Office2000.PowerPoint
{
    using Office2000.Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the two derived interfaces, this one lacks FNonExtensible, so its dispatch set is not
    /// marked as fixed.
    /// </summary>
    [Guid("914934A4-5A91-11CF-8700-00AA0060263B"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PPControl
    {
        [DispId(0x3e9)]
        Application Application { [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent is typed object and marshalled as IDispatch, so reaching its concrete container
        /// needs a cast or late binding.
        /// </summary>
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

        /// <summary>
        /// Left, Top, Width and Height are separate properties, so moving and resizing a control
        /// takes four separate COM calls.
        /// </summary>
        [DispId(0x3f0)]
        float Left { [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f1)]
        float Top { [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f1), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f2)]
        float Width { [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f2), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f3)]
        float Height { [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3f3), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        [DispId(0x3f4)]
        int HWND { [DispId(0x3f4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; }

        [DispId(0x3f5)]
        string OnSetFocus { [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f5), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f6)]
        string OnKillFocus { [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f6), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Tags is get-only and comes back as a typed interface, so this property cannot replace
        /// the reference itself.
        /// </summary>
        [DispId(0x3f7)]
        Tags Tags { [DispId(0x3f7), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Name at 0x3f8 is the last shared DispId, and the derived interfaces start their own
        /// members at 0x7d1. This leaves 0x3f9 through 0x7d0 unused in these interfaces.
        /// </summary>
        [DispId(0x3f8)]
        string Name { [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3f8), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
