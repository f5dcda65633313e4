/*
 * Declares managed views of native PowerPoint automation interfaces so .NET code can call them
 * through COM interop: page setup, window panes and their collection, paragraph formatting,
 * picture formatting, placeholder details and the placeholder collection. Each interface is
 * imported under a fixed GUID, and its accessors and methods have no body, so the runtime forwards
 * every call to the native object. Early-bound C# calls reach the native code through vtable slots
 * in declaration order, while late-bound callers reach it through the DispIds. Panes and
 * Placeholders extend Collection, expose enumeration through DispId -4 and make Item the default
 * member, returning Pane and Shape. Every interface here exposes Application and Parent for
 * walking back up the object tree.
 */
namespace Office2000.PowerPoint {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using Office2000.Core;
    
    
    /// <summary>
    /// PageSetup is a dual interface.
    /// Calls are bound through its vtable, so members must stay in declaration order. Reordering,
    /// inserting or removing a member shifts every later slot and calls the wrong native method.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("91493466-5A91-11CF-8700-00AA0060263B")]
    public interface PageSetup {
        /// <summary>
        /// This is the first slot after the seven IUnknown and IDispatch methods of the dual
        /// interface. The property carries DispId 2001 and the getter repeats it, so both resolve
        /// to the same dispatch member.
        /// </summary>
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            // InternalCall with the Runtime code type leaves the accessor without a body, and the
            // runtime callable wrapper forwards it to the native object. Marshalling as Interface
            // returns a typed Application reference, not a bare IDispatch.
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Parent comes back as an IDispatch pointer wrapped in object, so its concrete type is not
        /// fixed here. Cast it to a known interface or use late binding before calling members on
        /// it.
        /// </summary>
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// In a read-write property the getter and setter each take their own slot, getter first,
        /// and both share DispId 2003. IDispatch tells them apart by get versus put invocation.
        /// </summary>
        [DispId(2003)]
        int FirstSlideNumber {
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            // The value is marshalled into the native call only and is not copied back. Because
            // PreserveSig is not set, a failing HRESULT surfaces as an exception.
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// SlideHeight and SlideWidth are single-precision floats on both sides, so these
        /// signatures must stay float to line up with the native slots.
        /// </summary>
        [DispId(2004)]
        float SlideHeight {
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2005)]
        float SlideWidth {
            [DispId(2005)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2005)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The PpSlideSizeType enum crosses as its underlying integer. Any cast integer, including
        /// one not named in the enum, reaches the native setter without a check from this
        /// declaration.
        /// </summary>
        [DispId(2006)]
        PpSlideSizeType SlideSize {
            [DispId(2006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// NotesOrientation and SlideOrientation use the same MsoOrientation enum from
        /// Office2000.Core but are separate members with their own DispIds, 2007 and 2008.
        /// </summary>
        [DispId(2007)]
        MsoOrientation NotesOrientation {
            [DispId(2007)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2007)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2008)]
        MsoOrientation SlideOrientation {
            [DispId(2008)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2008)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Pane numbers its DispIds from 2000, so its ids do not line up with PageSetup's. Each
    /// interface's ids must match its own native type library entry, not its neighbours.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("914934CC-5A91-11CF-8700-00AA0060263B")]
    public interface Pane {
        /// <summary>
        /// Parent takes the first slot here, ahead of Application, so Pane's layout differs from
        /// PageSetup's even though both expose the same two properties.
        /// </summary>
        [DispId(2000)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2000)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Activate is a method wedged between two properties and takes exactly one slot. It
        /// returns nothing, and a failing HRESULT is turned into a managed exception.
        /// </summary>
        [DispId(2001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();

        /// <summary>
        /// Active is read-only and reported as MsoTriState rather than bool. Compare it against the
        /// enum members instead of casting it to bool.
        /// </summary>
        [DispId(2002)]
        MsoTriState Active {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(2003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Only a getter is declared, so this property has one slot. A setter added here would
        /// claim a slot that the native interface does not provide.
        /// </summary>
        [DispId(2004)]
        PpViewType ViewType {
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }

    /// <summary>
    /// DefaultMember("Item") lets languages that support default members call Item implicitly, and
    /// it agrees with the DispId 0 on Item below.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("914934CB-5A91-11CF-8700-00AA0060263B")]
    [DefaultMember("Item")]
    public interface Panes : Collection {
        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator so foreach works, and new gives Panes its own declaration
        /// in its layout instead of the inherited one.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// FRestricted hides _Index from macro-language browsing. The VARIANT result is marshalled
        /// with UnmanagedType.Struct into object, so what is boxed depends on what the native side
        /// returns.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object _Index([In()] int index);

        /// <summary>
        /// Count is read through DispId 11, next to the 10 used by _Index. These low ids lie
        /// outside the 2000 range used for Application and Parent.
        /// </summary>
        [DispId(11)]
        int Count {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Application takes the fourth slot, ahead of Item and Parent. Placeholders keeps
        /// Application in the same place but swaps the last two members.
        /// </summary>
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 is the standard value id, so late-bound callers also treat Item as the default
        /// member. The index is passed by value as an int, and the Pane comes back as a typed
        /// interface.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Pane Item([In()] int index);

        /// <summary>
        /// Parent is the last slot in Panes. Moving it ahead of Item would make early-bound calls
        /// to Item land on Parent's slot and the reverse.
        /// </summary>
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    /// <summary>
    /// ParagraphFormat is mostly read-write properties. Each one uses two consecutive slots, get
    /// then set, and their DispIds run in sequence from 2003 to 2015.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("91493496-5A91-11CF-8700-00AA0060263B")]
    public interface ParagraphFormat {
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// PpParagraphAlignment crosses as its underlying integer in both directions.
        /// </summary>
        [DispId(2003)]
        PpParagraphAlignment Alignment {
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Bullet has only a getter, so the BulletFormat reference itself cannot be replaced
        /// through this interface.
        /// </summary>
        [DispId(2004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BulletFormat Bullet {
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The three LineRule properties are tri-state enums rather than bool. They must stay in
        /// this order, directly ahead of the three float Space properties, because slots are
        /// positional.
        /// </summary>
        [DispId(2005)]
        MsoTriState LineRuleBefore {
            [DispId(2005)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2005)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2006)]
        MsoTriState LineRuleAfter {
            [DispId(2006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2007)]
        MsoTriState LineRuleWithin {
            [DispId(2007)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2007)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The Space values are floats passed in by value, and this declaration applies no range
        /// check before they reach native code.
        /// </summary>
        [DispId(2008)]
        float SpaceBefore {
            [DispId(2008)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2008)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2009)]
        float SpaceAfter {
            [DispId(2009)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2009)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2010)]
        float SpaceWithin {
            [DispId(2010)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2010)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Early-bound calls never use the property name, so the slot position and DispId 2011 are
        /// what bind BaseLineAlignment. Renaming it in C# is harmless, but moving it is not.
        /// </summary>
        [DispId(2011)]
        PpBaselineAlignment BaseLineAlignment {
            [DispId(2011)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2011)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// FarEastLineBreakControl, WordWrap and HangingPunctuation are consecutive MsoTriState
        /// members at DispIds 2012 to 2014.
        /// </summary>
        [DispId(2012)]
        MsoTriState FarEastLineBreakControl {
            [DispId(2012)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2012)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2013)]
        MsoTriState WordWrap {
            [DispId(2013)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2013)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(2014)]
        MsoTriState HangingPunctuation {
            [DispId(2014)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2014)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// TextDirection fills the last two slots of ParagraphFormat. New members can go after it
        /// only if the native interface has them too.
        /// </summary>
        [DispId(2015)]
        PpDirection TextDirection {
            [DispId(2015)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(2015)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// PictureFormat uses a different id scheme from the interfaces above. Application and Creator
    /// are at 2001 and 2002, Parent at 1, the two methods at 10 and 11, and the properties from
    /// 100.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("9149347D-5A91-11CF-8700-00AA0060263B")]
    public interface PictureFormat {
        /// <summary>
        /// Unlike the other interfaces here, Application is typed object and marshalled as
        /// IDispatch. Callers get no typed Application from it and must cast.
        /// </summary>
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Application {
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Creator is a plain int with no enum or alias attached.
        /// </summary>
        [DispId(2002)]
        int Creator {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Parent uses DispId 1 here rather than 2002 as elsewhere in this namespace, so late-bound
        /// lookups must use this interface's own id.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// IncrementBrightness and IncrementContrast are one-float methods placed before every
        /// property accessor. Their slots come right after Parent's getter.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IncrementBrightness([In()] float Increment);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IncrementContrast([In()] float Increment);

        /// <summary>
        /// The Brightness getter and setter share DispId 100, which is separate from the increment
        /// methods at 10 and 11.
        /// </summary>
        [DispId(100)]
        float Brightness {
            [DispId(100)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(100)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// MsoPictureColorType crosses as its underlying integer in both accessors.
        /// </summary>
        [DispId(101)]
        MsoPictureColorType ColorType {
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(102)]
        float Contrast {
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The four crop properties are floats at 103 to 106 in bottom, left, right, top order.
        /// That order is alphabetical rather than geometric, and it must be kept.
        /// </summary>
        [DispId(103)]
        float CropBottom {
            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(104)]
        float CropLeft {
            [DispId(104)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(104)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(105)]
        float CropRight {
            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(106)]
        float CropTop {
            [DispId(106)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(106)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// TransparencyColor is an int tagged with ComAliasName MsoRGBType. The alias only records
        /// the type library name, and the value crosses as a plain 32-bit integer.
        /// </summary>
        [DispId(107)]
        [ComAliasName("Office2000.Core.MsoRGBType")]
        int TransparencyColor {
            [DispId(107)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("Office2000.Core.MsoRGBType")]
            get;

            // The setter repeats the alias on its value parameter, so the set side records the
            // same type library name as the getter's return.
            [DispId(107)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("Office2000.Core.MsoRGBType")]
            set;
        }

        /// <summary>
        /// TransparentBackground is tri-state like the other toggles and has the last two slots of
        /// PictureFormat.
        /// </summary>
        [DispId(108)]
        MsoTriState TransparentBackground {
            [DispId(108)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(108)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// PlaceholderFormat is read-only throughout: Application, Parent and Type each declare only a
    /// getter, so the interface has three slots after IDispatch.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("91493477-5A91-11CF-8700-00AA0060263B")]
    public interface PlaceholderFormat {
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The PpPlaceholderType value comes straight from the native integer, so it may hold a
        /// value the enum does not name.
        /// </summary>
        [DispId(2003)]
        PpPlaceholderType Type {
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }

    /// <summary>
    /// Collection layout like Panes (enumerator, restricted _Index, Count, Application), but here
    /// Parent comes before Item. The slot order must match the native interface exactly.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("91493476-5A91-11CF-8700-00AA0060263B")]
    [DefaultMember("Item")]
    public interface Placeholders : Collection {
        /// <summary>
        /// This enumerator is declared the same way as the one in Panes: DispId -4, restricted, and
        /// wrapped by the custom marshaler so foreach works.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// _Index is restricted and returns a VARIANT boxed as object, in the second slot.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object _Index([In()] int index);

        /// <summary>
        /// Count is read-only and sits in the third slot with DispId 11.
        /// </summary>
        [DispId(11)]
        int Count {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Application is the fourth slot and is marshalled as a typed interface.
        /// </summary>
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Application Application {
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Parent takes the fifth slot, so Item becomes the sixth. Calling through a layout with
        /// these two swapped would run Parent when Item was meant.
        /// </summary>
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Item has the default-member id 0, which matches DefaultMember on the interface. It
        /// returns a Shape rather than a placeholder-specific type.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Shape Item([In()] int index);
    }
}
