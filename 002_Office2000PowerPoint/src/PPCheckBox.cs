/*
 * Declares the COM view of a PowerPoint check box, which is reached only through interop calls
 * into the host. As with the bitmap button, the inherited PPControl members are restated with
 * matching DispIds and order. Vtable slots follow declaration order, and a ComImport interface
 * does not inherit them from its base. The check-box members follow from 0x7d1 in the order State,
 * Click, OnClick.
 */
namespace Office2000.PowerPoint
{
    using Office2000.Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This uses the same flag set as the bitmap button: hidden, dual, non-extensible and
    /// dispatchable. Its own Guid identifies it.
    /// </summary>
    [ComImport, Guid("914934AA-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPCheckBox : PPControl
    {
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
        /// HWND stays read-only and FRestricted here, as on the base control.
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
        /// State sits at 0x7d1, so the same DispId means State on a check box and Click on a bitmap
        /// button. A late-bound call by DispId must therefore know which interface it holds.
        /// </summary>
        [DispId(0x7d1)]
        MsoTriState State { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// Click takes 0x7d2 because State is declared first. Swapping these two declarations would
        /// also swap their vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)]
        void Click();

        /// <summary>
        /// OnClick uses DispId 0x7d3, the same number as the bitmap button's OnPressed. It is a
        /// BSTR string property like the focus handlers.
        /// </summary>
        [DispId(0x7d3)]
        string OnClick { [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
