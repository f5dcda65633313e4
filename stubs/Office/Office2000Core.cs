// Stand-in for Office's type library as the product names it for Office 2000 (Office2000.Core):
// declarations only, of the members the add-in and 002 call, shaped like the interop assembly.
namespace Office2000.Core
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	public enum MsoTriState
	{
		msoTrue = -1,
		msoFalse = 0,
		msoTriStateMixed = -2
	}

	public enum MsoBarProtection
	{
		msoBarNoCustomize = 1
	}

	// Named by 002's declarations; no member is named by the callers.
	public enum MsoOrientation
	{
	}

	public enum MsoPictureColorType
	{
	}

	public enum MsoEncoding
	{
	}

	public enum MsoExtraInfoMethod
	{
		msoMethodGet = 0
	}

	/// <summary>
	/// Extends the later set's CommandBars, so that the bars of an Office 2000 application can be
	/// searched and added to through Microsoft.Office.Core.
	/// </summary>
	[ComImport, Guid("000C0302-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBars : Microsoft.Office.Core.CommandBars
	{
	}

	[ComImport, Guid("000C0304-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBar
	{
		[DispId(0x60030010)] MsoBarProtection Protection { get; set; }
	}

	[ComImport, Guid("000C0306-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarControls : IEnumerable
	{
		[DispId(-4)] new IEnumerator GetEnumerator();
		[DispId(0x60030001)] CommandBarControl Add([In, Optional] object Type, [In, Optional] object Id, [In, Optional] object Parameter, [In, Optional] object Before, [In, Optional] object Temporary);
	}

	[ComImport, Guid("000C0308-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarControl
	{
	}

	[ComImport, Guid("000C030A-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface CommandBarPopup : CommandBarControl
	{
		[DispId(0x60040001)] CommandBarControls Controls { get; }
	}

	[ComImport, Guid("2DF8D04D-5BFA-101B-BDE5-00AA0044DE52"), TypeLibType((short)0x1050)]
	public interface DocumentProperties
	{
		[DispId(0)] DocumentProperty this[[In] object Index] { get; }
	}

	[ComImport, Guid("2DF8D04E-5BFA-101B-BDE5-00AA0044DE52"), TypeLibType((short)0x1050)]
	public interface DocumentProperty
	{
		[DispId(0)] object Value { get; set; }
	}
}
