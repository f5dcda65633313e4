// Stand-in for the native types that 003_PICLib's Module1.cs names: the C++ runtime's internals
// (namespaces a, b, std) and the printer driver's classes and structures. Module1 reaches every
// field through raw offsets of the 32-bit native layout, so these are opaque memory blocks; the
// sizes below are the ones the stand-in driver (PICLibNative.cs) allocates for them.
using System;

namespace a
{
	/// <summary>std::string as the runtime lays it out (opaque).</summary>
	internal struct ab
	{
	}

	/// <summary>std::money_put support block (opaque).</summary>
	internal struct cm
	{
	}

	internal struct NativeCopyBlockA
	{
	}

	internal struct NativeCopyBlockB
	{
	}
}

namespace b
{
	/// <summary>Start-up and shut-down progress of the C++ module.</summary>
	internal class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Completed
		}
	}

	/// <summary>The C++ module's load context: a slot holding the message of a failed load.</summary>
	internal struct LanguageSupport
	{
		internal int slot;
	}

	/// <summary>Type whose module is this assembly's module.</summary>
	internal class ThisModule
	{
	}
}

namespace std
{
	internal struct locale
	{
		internal struct facet
		{
		}
	}

	internal struct exception
	{
	}

	internal struct logic_error
	{
	}

	internal struct runtime_error
	{
	}

	internal struct _Container_base_aux
	{
	}

	/// <summary>List node of registered facets: next node at +0, facet at +4.</summary>
	internal struct _Fac_node
	{
	}
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

/// <summary>A managed handle kept in native memory as a 32-bit int.</summary>
internal struct NativeHandleSlot
{
	internal int handle;
}

internal struct SpecInterfaceHandleSlot
{
	internal int handle;
}

/// <summary>Print manager: +4 HDD option, +8 open flag, +12 CPicFunc*, +16 CDrvSetting*, +20 CDrvSpec*, +24 CPrnStatus*, +68 option flags.</summary>
public struct CPicMng
{
}

/// <summary>Print settings: items of 60 bytes from +4 (value, then a changed flag), owner CPicMng* at +1868.</summary>
public struct CDrvSetting
{
}

/// <summary>Printer spec: lists of 48-byte entries (count 44 bytes before them), owner CPicMng* at +18004, observer handle at +18008.</summary>
public struct CDrvSpec
{
}

/// <summary>Printer status record: codes, warnings at +32, owner CPicMng* at +1384.</summary>
public struct CPrnStatus
{
}

/// <summary>The driver's function object: +0 printer (1-based index, 0 = none), +16 printer type.</summary>
public struct CPicFunc
{
}

/// <summary>A name returned by the driver.</summary>
public unsafe struct NameBuffer
{
	public fixed char szName[64];
}

public struct CPicLink
{
}

public struct CPicPresetLink
{
}

public struct PicDataLink
{
}

public struct PrinterDeviceInfo
{
}

public struct PIC_DATAW
{
}

public struct PIC_DATAINFW
{
}

public struct PIC_RANGEW
{
}

public struct PIC_RANGEDATAW
{
}

public struct PIC_RANGEINFW
{
}

public struct PIC_PRINTERTYPEW
{
}

public struct PIC_PRINTINGINFW
{
}

public struct PIC_PRESETINFW
{
}

public struct PIC_PRESETDATAW
{
}

public struct PICEX_PRINTERPARAM_SPECW
{
}

public struct EPUTIL_FILESPECW
{
}

public struct _devicemodeW
{
}

public struct _PRINTER_INFO_2W
{
}

public struct _PRINTER_INFO_9W
{
}

public struct _PRINTER_DEFAULTSW
{
}

public struct _EXCEPTION_POINTERS
{
}

public struct HWND__
{
}
