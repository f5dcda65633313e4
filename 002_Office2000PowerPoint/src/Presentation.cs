namespace Office2000.PowerPoint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Office2000.Core;

    [ComImport, Guid("9149349D-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Presentation
    {
    }

    /// <summary>
    /// Source interface of a presentation; no event of it is used.
    /// </summary>
    [ComImport, Guid("91493456-5A91-11CF-8700-00AA0060263B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface PresEvents
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PresEvents_Event
    {
    }

    /// <summary>
    /// The presentation as the add-in uses it. Each member here also has its extern declaration in
    /// PresentationClass, with the same DispId.
    /// </summary>
    [ComImport, Guid("9149349D-5A91-11CF-8700-00AA0060263B"), CoClass(typeof(PresentationClass))]
    public interface Presentation : _Presentation, PresEvents_Event
    {
        [DispId(2011)]
        Slides Slides { [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2012)]
        PageSetup PageSetup { [MethodImpl(MethodImplOptions.InternalCall), DispId(2012)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Live print settings of the presentation; changes stay until they are set back.
        /// </summary>
        [DispId(2033)]
        PrintOptions PrintOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(2033)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Same defaults as PresentationClass.PrintOut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2034)]
        void PrintOut([In] int From = -1, [In] int To = -1, [MarshalAs(UnmanagedType.BStr), In] string PrintToFile = "", [In] int Copies = 0, [In] MsoTriState Collate = (MsoTriState)(-99));
    }

    /// <summary>
    /// Slides of a presentation, 1-based.
    /// </summary>
    [ComImport, Guid("91493469-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Slides : Collection
    {
        [DispId(11)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        /// <summary>
        /// Inserts a slide at Index (1 = first) with the given layout and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Slide Add([In] int Index, [In] PpSlideLayout Layout);
    }

    // The interfaces below are named by the declarations of this assembly; none of their members
    // is called.
    [ComImport, Guid("9149346A-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Slide
    {
    }

    [ComImport, Guid("9149346C-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Master
    {
    }

    [ComImport, Guid("91493457-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface DocumentWindow
    {
    }

    [ComImport, Guid("914934B9-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Tags
    {
    }

    [ComImport, Guid("91493479-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Shape
    {
    }

    [ComImport, Guid("91493485-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface BulletFormat
    {
    }

    [ComImport, Guid("914934A0-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPDialog
    {
    }

    [ComImport, Guid("914934A2-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PPAlert
    {
    }
}
