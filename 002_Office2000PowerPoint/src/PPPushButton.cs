/*
 * Declares the dual COM interface for a push button, built the same way as PPListBox, with each
 * member an InternalCall stub bound to the COM object by DispId or vtable slot. The sixteen
 * members with DispIds 1001 to 1016 are the same ones PPListBox declares first, with the DispIds
 * written in decimal instead of hex. The four button members follow from 2001, so the declaration
 * order must stay as it is.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Office2000.PowerPoint {
	/// <summary>
	/// The Guid is the interface ID queried on a cast to PPPushButton, and a wrong value makes such
	/// casts fail with InvalidCastException.
	/// </summary>
	[ ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid ("914934A5-5A91-11CF-8700-00AA0060263B")]
	public interface PPPushButton: Office2000.PowerPoint.PPControl {
		[ DispId(1001)]
		Application Application { [DispId(1001), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.Interface)] get; }

		[ DispId(1002)]
		object Parent { [DispId(1002), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.IDispatch)] get; }

		/// <summary>
		/// [param: In] placed before the DispId attribute still applies to the setter's value
		/// parameter, because attribute order within an accessor has no effect.
		/// </summary>
		[ DispId(1003)]
		Office2000.Core.MsoTriState Enable { [DispId(1003), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1003), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1004)]
		Office2000.Core.MsoTriState Visible { [DispId(1004), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1004), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1005)]
		Office2000.Core.MsoTriState Focus { [DispId(1005), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1005), MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// Here In and MarshalAs BStr sit in two separate param targets, which marshals the same as
		/// the combined form in PPListBox.
		/// </summary>
		[ DispId(1006)]
		string Label { [DispId(1006), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.BStr)] get;[param: In] [DispId(1006), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[ DispId(1007)]
		int HelpId { [DispId(1007), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1007), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1008)]
		float Left { [DispId(1008), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1008), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1009)]
		float Top { [DispId(1009), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1009), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1010)]
		float Width { [DispId(1010), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1010), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(1011)]
		float Height { [DispId(1011), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(1011), MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// There is no setter, so the handle can only be read.
		/// </summary>
		[ DispId(1012)]
		int HWND { [DispId(1012), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[ DispId(1013)]
		string OnSetFocus { [DispId(1013), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.BStr)] get;[param: In] [DispId(1013), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[ DispId(1014)]
		string OnKillFocus { [DispId(1014), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.BStr)] get;[param: In] [DispId(1014), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[ DispId(1015)]
		Office2000.PowerPoint.Tags Tags { [DispId(1015), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Name closes the block ending at DispId 1016, and the button's own members start after it
		/// at 2001.
		/// </summary>
		[ DispId(1016)]
		string Name { [DispId(1016), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.BStr)] get;[param: In] [DispId(1016), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Click takes no arguments and returns nothing. Its DispId, 2001, belongs to Strings on
		/// PPListBox.
		/// </summary>
		[ DispId(2001), MethodImpl(MethodImplOptions.InternalCall)]
		void Click();

		/// <summary>
		/// IsDefault and IsEscape are tri-state rather than bool, so they are read and assigned as
		/// MsoTriState values.
		/// </summary>
		[ DispId(2002)]
		Office2000.Core.MsoTriState IsDefault { [DispId(2002), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(2002), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[ DispId(2003)]
		Office2000.Core.MsoTriState IsEscape { [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)] get;[param: In] [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// Like the other On properties, this is a plain BSTR string with a getter and a setter.
		/// The interface declares no COM events.
		/// </summary>
		[ DispId(2004)]
		string OnPressed { [DispId(2004), MethodImpl(MethodImplOptions.InternalCall)] [return : MarshalAs(UnmanagedType.BStr)] get;[param: In] [DispId(2004), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
