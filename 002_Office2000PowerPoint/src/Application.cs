namespace Office2000.PowerPoint
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Raised when a document window becomes active, as when a presentation is opened or created.
    /// </summary>
    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);

    /// <summary>
    /// PowerPoint's application object; only the members the add-in reads are declared.
    /// </summary>
    [ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Application
    {
        event EApplication_WindowActivateEventHandler WindowActivate;
        [DispId(0x7d1)]
        Presentations Presentations { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Fails on the COM side when no presentation is open.
        /// </summary>
        [DispId(0x7d5)]
        Presentation ActivePresentation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d7)]
        Office2000.Core.CommandBars CommandBars { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Major and minor version as text, for example "9.0".
        /// </summary>
        [DispId(0x7de)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7de)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Base of the collection interfaces: the enumerator, the restricted _Index and Count.
    /// </summary>
    [ComImport, Guid("91493450-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Collection : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
    }
}
