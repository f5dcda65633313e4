/*
 * Declares the dual interface for a presentation's print settings, reached through
 * PresentationClass.PrintOptions. Read-write properties use one DispId for both getter and setter,
 * because IDispatch tells a read from a write by its invoke flags, not by separate ids. Ranges
 * returns the PrintRanges collection, through which individual PrintRange bounds are added, read
 * and removed.
 */
namespace Office2000.PowerPoint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Office2000.Core;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9149345D-5A91-11CF-8700-00AA0060263B"), ComImport]
    public interface PrintOptions
    {
        /// <summary>
        /// DispIds are scoped to each interface: 0x7d1 is Application here and in PrintRange but
        /// Add in PrintRanges, so ids cannot be copied between these declarations.
        /// </summary>
        [DispId(0x7d1)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        PpPrintColorType PrintColorType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] [param: In] set; }
        [DispId(0x7d3)]
        MsoTriState Collate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)] [param: In] set; }
        [DispId(0x7d4)]
        MsoTriState FitToPage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d4)] [param: In] set; }
        [DispId(0x7d5)]
        MsoTriState FrameSlides { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d5)] [param: In] set; }
        [DispId(0x7d6)]
        int NumberOfCopies { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d6)] [param: In] set; }
        [DispId(0x7d7)]
        PpPrintOutputType OutputType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d7)] [param: In] set; }
        /// <summary>
        /// Parent comes back as a bare IDispatch object, so its concrete interface has to be found
        /// by casting.
        /// </summary>
        [DispId(0x7d8)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d8)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x7d9)]
        MsoTriState PrintHiddenSlides { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d9)] [param: In] set; }
        [DispId(0x7da)]
        MsoTriState PrintInBackground { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7da)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7da)] [param: In] set; }
        [DispId(0x7db)]
        PpPrintRangeType RangeType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7db)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7db)] [param: In] set; }
        /// <summary>
        /// Read-only: callers cannot replace the collection, only change its contents through the
        /// PrintRanges it returns.
        /// </summary>
        [DispId(0x7dc)]
        PrintRanges Ranges { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7dc)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7dd)]
        MsoTriState PrintFontsAsGraphics { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7dd)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7dd)] [param: In] set; }
        /// <summary>
        /// Both directions marshal as BSTR; the setter's In attribute means the string is only
        /// passed into COM, never copied back.
        /// </summary>
        [DispId(0x7de)]
        string SlideShowName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7de)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7de)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(0x7df)]
        string ActivePrinter { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7df)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7df)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(0x7e0)]
        PpPrintHandoutOrder HandoutOrder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7e0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7e0)] [param: In] set; }
    }
}
