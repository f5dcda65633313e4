/*
 * Declares the runtime wrapper class for a PowerPoint presentation COM object. Every member is an
 * extern InternalCall stub, so the runtime forwards each call through COM and marshals arguments
 * and results as each member's attributes say. Interface-typed results such as Slides, PageSetup
 * and PrintOptions come back as further COM wrappers, which is how callers reach the other
 * interfaces declared alongside. Events are raised through PresEvents_Event, which is backed by
 * the PresEvents source interface.
 */
namespace Office2000.PowerPoint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Office2000.Core;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through the implemented interfaces. FCanCreate lets the class be created from its
    /// Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("91493444-5A91-11CF-8700-00AA0060263B"), ComSourceInterfaces(typeof(PresEvents)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class PresentationClass : _Presentation, Presentation, PresEvents_Event
    {
        [DispId(2006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Master AddTitleMaster();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2007)]
        public virtual extern void ApplyTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Read-only, and each get is a COM call, so keeping the returned Slides wrapper saves
        /// repeated calls.
        /// </summary>
        [DispId(2011)]
        public virtual extern Slides Slides { [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2012)]
        public virtual extern PageSetup PageSetup { [MethodImpl(MethodImplOptions.InternalCall), DispId(2012)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentWindow NewWindow();
        /// <summary>
        /// Optional defaults are compiled into each C# call site, so omitting SubAddress sends an
        /// empty BSTR and omitting AddHistory sends true, rather than leaving the argument out of
        /// the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2030)]
        public virtual extern void FollowHyperlink([In, MarshalAs(UnmanagedType.BStr)] string Address, [In, MarshalAs(UnmanagedType.BStr)] string SubAddress = "", [In] bool NewWindow = false, [In] bool AddHistory = true, [In, MarshalAs(UnmanagedType.BStr)] string ExtraInfo = "", [In] MsoExtraInfoMethod Method = MsoExtraInfoMethod.msoMethodGet, [MarshalAs(UnmanagedType.BStr), In] string HeaderInfo = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2031)]
        public virtual extern void AddToFavorites();
        /// <summary>
        /// FRestricted marks this member as not callable from macro languages.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(2032)]
        public virtual extern void Unused();
        [DispId(2033)]
        public virtual extern PrintOptions PrintOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(2033)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Omitted From, To, Copies and Collate are sent to COM as the literal defaults shown;
        /// Collate's default is a raw cast to MsoTriState and is passed exactly as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2034)]
        public virtual extern void PrintOut([In] int From = -1, [In] int To = -1, [MarshalAs(UnmanagedType.BStr), In] string PrintToFile = "", [In] int Copies = 0, [In] MsoTriState Collate = (MsoTriState)(-99));
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2035)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2036)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsPresentation, [In] MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed);
        /// <summary>
        /// Unlike SaveAs, an omitted FileFormat here sends ppSaveAsDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2037)]
        public virtual extern void SaveCopyAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, [In] MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2038)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string FilterName, [In] int ScaleWidth = 0, [In] int ScaleHeight = 0);
        [DispId(2039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// FHidden keeps this member out of type-library browsers, but it can still be bound by its
        /// DispId; the same holds for the hidden members below.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(2040)]
        public virtual extern void SetUndoText([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2046)]
        public virtual extern void UpdateLinks();
        [DispId(2049), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WebPagePreview();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2055)]
        public virtual extern void ReloadAs([In] MsoEncoding cp);
        [DispId(2056), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeIntoTemplate([In] MsoTriState IsDesignTemplate);
        [DispId(2058), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void sblt([In, MarshalAs(UnmanagedType.BStr)] string s);
    }
}
