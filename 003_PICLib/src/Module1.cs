/*
 * Connects managed code to the native PIC printer library. It keeps module load and unload
 * bookkeeping, a reference-counted lock, native exit lists and a facet cleanup list, and it wraps
 * native printer-setting, printer-spec, manager and status objects that it reaches by raw byte
 * offsets. LoadModule counts each load in hl and calls CleanupOnFailure to undo that count if
 * loading throws. DomainUnload, registered by InitializeUninitializer, runs the exit callback once
 * and calls os() when the count reaches zero. The CDrvSetting and CDrvSpec wrappers find their
 * CPicMng through a stored pointer, and the manager in turn forwards to the CPicFunc pointer it
 * holds. StatusParseField fills status fields from header-tagged parameter blocks, StatusClear
 * first sets every listed field to its empty value, and callers here treat a result of 0 as
 * success.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using a;
using b;
using PICLib;
using std;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one fixed address for its lifetime, so
	/// native code can be handed that address. DomainUnload flips exitHandlerGuard from 0 to 1 with
	/// Interlocked.Exchange, so its body runs once until ResetExitHandlerGuard clears the guard
	/// again.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitHandlerGuard;

	[FixedAddressValueType]
	internal static b.Progress.State shutdownState;

	[FixedAddressValueType]
	internal static bool exitPending;

	[FixedAddressValueType]
	internal static b.Progress.State startupState;

	/// <summary>
	/// DomainUnload does nothing while exitRegistered is 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitRegistered;

	[FixedAddressValueType]
	internal static b.Progress.State loadState;

	[FixedAddressValueType]
	internal static b.Progress.State unloadState;

	/// <summary>
	/// The domain exit list is set up by _initatexit_app_domain. Begin is stored through
	/// EncodePointer, and begin equal to end means the list holds no entries yet.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// lockHandle holds a raw GCHandle value, or null when there is none, and GetLockHandle turns
	/// it back into a GCHandle. SetLockObject and AddLockReference clear it before calling qd.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// lockDepth counts outstanding AddLockReference calls. When RemoveLockReference or
	/// ReleaseLockReference brings it back to 0, they call qf.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockDepth;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("PICLib32.dll", EntryPoint = "__acrt_iob_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint p0);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxLongjmpUnwind", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0, Exception p1);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxLongjmpUnwind", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0);

	[DllImport("Module1.dll", EntryPoint = "__os_p_invoked__cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void InvokeCexit();

	[DllImport("msvcr100.dll", EntryPoint = "__CxxCallUnwindVecDtor", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxInitExceptionUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler p0);

	[DllImport("Module1.dll", EntryPoint = "__os_p__crt__cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	[DllImport("Module1.dll", EntryPoint = "__os_p__crt_terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void terminate();

	[DllImport("msvcp100.dll", EntryPoint = "??1_Locimp@locale@std@@MAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern locale.facet* DestroyFacet(locale.facet* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??$?0V0@exception@std@@ABU01@@ab@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ab* CopyString(ab* p0, ab* p1);

	[DllImport("msvcp100.dll", EntryPoint = "?_Tidy@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@AAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void TidyString(ab* p0);

	[DllImport("msvcp100.dll", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBEPBDXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StringCStr(ab* p0);

	[DllImport("Module1.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(uint p0);

	[DllImport("Module1.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void delete(void* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??_V@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// _Fac_tidy_m uses LockitAcquire and LockitRelease as a pair, both with lock kind 0.
	/// </summary>
	[DllImport("msvcp100.dll", EntryPoint = "?_Lockit@@QAE@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void LockitAcquire(int p0);

	[DllImport("msvcp100.dll", EntryPoint = "?_Unlockit@@QAE@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void LockitRelease(int p0);

	[DllImport("msvcp100.dll", EntryPoint = "??0exception@std@@QAE@ABQBD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* CopyException(exception* p0, exception* p1);

	[DllImport("msvcp100.dll", EntryPoint = "??0exception@std@@QAE@ABQBD@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DestroyException(exception* p0);

	[DllImport("msvcp100.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void abort();

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _decode_pointer(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("msvcr100.dll", EntryPoint = "__CxxFrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??1cmp_sv@money_put@std@@MAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static cm* ReleaseCm(cm* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??$?0V?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@@?$_Container_base12@V?$allocator@D@std@@std@@QAE@ABV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@1@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static cm* ReleaseCm(cm* p0, cm* p1);

	[DllImport("msvcp100.dll", EntryPoint = "??_Mcmp_sv@money_put@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TidyCm(cm* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??0?$money_put@DV?$ostreambuf_iterator@DU?$char_traits@D@std@@@std@@@std@@IAE@PBDI@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern cm* ConstructCm(cm* p0, char* p1, uint p2);

	[DllImport("msvcp100.dll", EntryPoint = "?put@?$money_put@DV?$ostreambuf_iterator@DU?$char_traits@D@std@@@std@@@std@@QBE?AV?$ostreambuf_iterator@DU?$char_traits@D@std@@@2@V32@AAVios_base@2@DAAU_Cumoney@2@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* CmCStr(cm* p0);

	[DllImport("msvcp100.dll", EntryPoint = "??0?$money_put@DV?$ostreambuf_iterator@DU?$char_traits@D@std@@@std@@@std@@IAE@ABV0123@I@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NativeCopyBlockB* CopyNativeBlock(NativeCopyBlockB* p0, NativeCopyBlockB* p1);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("msvcr100.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("msvcr100.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("msvcp100.dll", EntryPoint = "?what@exception@std@@UBEPBDXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* ExceptionWhat(exception* p0);

	[DllImport("msvcr100.dll", EntryPoint = "wcscmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscmp(char* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DeletePresetLink(CPicPresetLink* p0, uint p1);

	/// <summary>
	/// The ThisCall imports take the native C++ object as their first argument, which is passed as
	/// its this pointer. The remaining arguments are the method's own parameters.
	/// </summary>
	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CPicPresetLink* ConstructPresetLink(CPicPresetLink* p0, int p1);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DestroyPresetLink(CPicPresetLink* p0);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKPBUPIC_PRINTERTYPEW@@PAVCPicImager@PICLib@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkInitialize(CPicPresetLink* p0, PIC_PRINTERTYPEW* p1, PrinterDeviceInfo* p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKPAJPAUEPUTIL_FILESPECW@@PAUPIC_PRESETINFW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkGetPresetInfo(CPicPresetLink* p0, int* p1, EPUTIL_FILESPECW* p2, PIC_PRESETINFW* p3);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKPAUPIC_PRESETDATAW@@K@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkGetPresetData(CPicPresetLink* p0, PIC_PRESETDATAW* p1, int p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKPBUPIC_PRESETDATAW@@K@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkSetPresetData(CPicPresetLink* p0, PIC_PRESETDATAW* p1, int p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKKK@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkQueryA(CPicPresetLink* p0, int p1, int p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKKK@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PresetLinkQueryB(CPicPresetLink* p0, int p1, int p2);

	/// <summary>
	/// StatusClear uses memset to zero the fixed-size arrays embedded in CPrnStatus.
	/// </summary>
	[DllImport("msvcr100.dll", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicDrv@@QAEKXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PicLinkQuery(CPicLink* p0);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJ@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkGetDevMode(CPicLink* p0, _devicemodeW* p1, int* p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJPBU_devicemodeW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkSetDevMode(CPicLink* p0, _devicemodeW* p1);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJPBUPIC_PRINTINGINFW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkSetPrintingInfo(CPicLink* p0, PIC_PRINTINGINFW* p1);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJPAJ@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkGetValue(CPicLink* p0, int* p1);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJPAUEPUTIL_FILESPECW@@PAUPIC_DATAINFW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkGetDataInfo(CPicLink* p0, PicDataLink* p1, PIC_DATAINFW* p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEJPAUEPUTIL_FILESPECW@@PBUPIC_DATAINFW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PicLinkSetDataInfo(CPicLink* p0, PicDataLink* p1, PIC_DATAINFW* p2);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKKPAUPIC_RANGEINFW@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkGetRangeInfo(CPicLink* p0, PIC_RANGEINFW* p1);

	[DllImport("PICLib32.dll", EntryPoint = "??2CPicLink@@QAEKPADKK@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PicLinkGetItemString(CPicLink* p0, NameBuffer* p1, int p2, int p3);

	[DllImport("WINSPOOL.DRV", EntryPoint = "OpenPrinterW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int OpenPrinterW(char* p0, void** p1, _PRINTER_DEFAULTSW* p2);

	[DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* p0);

	[DllImport("msvcr90.dll", EntryPoint = "wcscpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int wcscpy_s(char* p0, uint p1, char* p2);

	[DllImport("WINSPOOL.DRV", EntryPoint = "DocumentPropertiesW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DocumentPropertiesW(HWND__* p0, void* p1, char* p2, _devicemodeW* p3, _devicemodeW* p4, uint p5);

	[DllImport("KERNEL32.dll", EntryPoint = "GlobalHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GlobalFree(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static uint GetLastError();

	[DllImport("msvcr100.dll", EntryPoint = "wcslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint wcslen(char* p0);

	[DllImport("WINSPOOL.DRV", EntryPoint = "GetPrinterW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetPrinterW(void* p0, uint p1, byte* p2, uint p3, uint* p4);

	[DllImport("WINSPOOL.DRV", EntryPoint = "ClosePrinter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ClosePrinter(void* p0);

	[DllImport("USER32.dll", EntryPoint = "SendMessageTimeoutW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int SendMessageTimeoutW(HWND__* p0, uint p1, uint p2, int p3, uint p4, uint p5, uint* p6);

	[DllImport("WINSPOOL.DRV", EntryPoint = "SetPrinterW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int SetPrinterW(void* p0, uint p1, byte* p2, uint p3);

	[DllImport("msvcr100.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* Allocate(uint p0);

	[DllImport("msvcr100.dll", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// A reason of -1 means no DllMain reason is recorded. IsProcessAttach and IsProcessDetach
	/// compare against the Win32 codes DLL_PROCESS_ATTACH (1) and DLL_PROCESS_DETACH (0).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSet()
	{
		return (int)__native_dllmain_reason != -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritReasonSet()
	{
		return (int)__native_vcclrit_reason != -1;
	}

	/// <summary>
	/// Returns false only when all three hold: a DllMain reason is recorded, no vcclrit reason is
	/// recorded, and the reason is attach or detach. For example, reason 1 with vcclrit -1 gives
	/// false, while reason 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOutsideDllMain()
	{
		if ((int)__native_dllmain_reason == -1 || (int)__native_vcclrit_reason != -1 || (!(__native_dllmain_reason == 1u || __native_dllmain_reason == 0u)))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The cookie is ignored and the result is 0. KeepAlive here only keeps its own boxed argument
	/// reachable.
	/// </summary>
	internal unsafe static int NoOpCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in either of two cases: nv() holds while hi is false, or nw() holds while hk is false
	/// and native startup is still __uninitialized. ExitCallback clears both hi and hk, so these
	/// checks can pass again after it runs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		if ((nv() && !hi) || (nw() && !hk && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitialized()
	{
		return hj;
	}

	/// <summary>
	/// Each reset helper below restores one static to its starting value. ResetExitRegistered and
	/// ResetExitHandlerGuard together decide whether DomainUnload can run again.
	/// </summary>
	internal static void ResetExitRegistered()
	{
		exitRegistered = 0;
	}

	internal static void ResetExitHandlerGuard()
	{
		exitHandlerGuard = 0;
	}

	internal static void ResetExitPending()
	{
		exitPending = false;
	}

	internal static void ResetLoadState()
	{
		loadState = b.Progress.State.NotStarted;
	}

	internal static void ResetStartupState()
	{
		startupState = b.Progress.State.NotStarted;
	}

	internal static void ResetUnloadState()
	{
		unloadState = b.Progress.State.NotStarted;
	}

	internal static void ResetShutdownState()
	{
		shutdownState = b.Progress.State.NotStarted;
	}

	/// <summary>
	/// The failure message goes into the LanguageSupport handle slot before nz() runs, so if nz()
	/// throws, the catch in LoadModule reads this text from that slot.
	/// </summary>
	internal unsafe static void InitializeDefaultDomain(LanguageSupport* p)
	{
		SetHandleText((NativeHandleSlot*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		nz();
	}

	/// <summary>
	/// Same order as above: the message is stored first and only then is DomainUnload registered,
	/// so a failure during registration reports this message.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* p)
	{
		SetHandleText((NativeHandleSlot*)p, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	internal static void CallAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears hi. _cexit runs only while ht is set, and the startup state
	/// is set to __uninitialized only after _cexit returns. Clearing ht means a second call skips
	/// _cexit, and hk is cleared in every case.
	/// </summary>
	internal unsafe static int ExitCallback(void* cookie)
	{
		_exit_callback();
		hi = false;
		if (ht)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			ht = false;
		}
		hk = false;
		return 0;
	}

	/// <summary>
	/// The body runs at most once per arming, because exitRegistered must be nonzero and
	/// Interlocked.Exchange must find the guard at 0, so repeated or concurrent unload events fall
	/// through. The hl decrement is read before _app_exit_callback runs, and only the unload that
	/// takes the count to zero calls os(). For example, with two loads counted, the first unload
	/// leaves 1 and skips os().
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (exitRegistered != 0 && Interlocked.Exchange(ref exitHandlerGuard, 1) == 0)
		{
			bool lastUnload = Interlocked.Decrement(ref hl) == 0;
			_app_exit_callback();
			if (lastUnload)
			{
				os();
			}
		}
	}

	/// <summary>
	/// Undoes the hl increment made by LoadModule, using the same last-unload check as
	/// DomainUnload. If cleanup itself fails, the failure is rethrown through
	/// ThrowNestedModuleLoadException with the original load exception first. A thrown object that
	/// is not an Exception is passed as null.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void CleanupOnFailure(LanguageSupport* p, Exception innerException)
	{
		try
		{
			bool lastUnload = Interlocked.Decrement(ref hl) == 0;
			CallAppExitCallback();
			if (lastUnload)
			{
				os();
			}
		}
		catch (Exception exceptionObject)
		{
			ThrowNestedModuleLoadException(innerException, exceptionObject);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// The count increment sits in an empty try's finally so it cannot be interrupted by a thread
	/// abort. countTaken then records exactly whether cleanup must undo it. The handle text set here
	/// is the message used if loading throws.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void LoadModule(LanguageSupport* p)
	{
		bool countTaken = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleText((NativeHandleSlot*)p, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref hl);
				countTaken = true;
			}
			// oo(p) runs only after the count is taken, so any exception it throws reaches a catch
			// where countTaken is true.
			oo(p);
		}
		catch (Exception exceptionObject)
		{
			// The count and exit callback are unwound before the load exception is thrown. The
			// message is whatever text is stored in p's slot at that moment: this method's text,
			// unless InitializeDefaultDomain or InitializeUninitializer stored theirs on the same
			// slot afterwards.
			if (countTaken)
			{
				CleanupOnFailure(p, exceptionObject);
			}
			ThrowModuleLoadException(GetHandleText((NativeHandleSlot*)p), exceptionObject);
		}
		catch
		{
			if (countTaken)
			{
				CleanupOnFailure(p, null);
			}
			ThrowModuleLoadException(GetHandleText((NativeHandleSlot*)p), null);
		}
	}

	/// <summary>
	/// ConstructLanguageSupport gives the structure a new GCHandle with no target in its first four
	/// bytes, and DestroyLanguageSupport frees it. SetHandleText and GetHandleText are valid only
	/// between these two calls.
	/// </summary>
	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* p)
	{
		AllocHandle((NativeHandleSlot*)p);
		return p;
	}

	internal unsafe static void DestroyLanguageSupport(LanguageSupport* p)
	{
		FreeHandle((NativeHandleSlot*)p);
	}

	/// <summary>
	/// The GCHandle value is written into the slot's first four bytes as a 32-bit int, so handle
	/// values must fit in 32 bits, as they do in a 32-bit process.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* AllocHandle(NativeHandleSlot* p)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(null);
		*(int*)p = (int)intPtr.ToPointer();
		return p;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. A later SetHandleText or GetHandleText would build a
	/// GCHandle from zero, and that conversion throws.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(NativeHandleSlot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)p = 0;
	}

	/// <summary>
	/// Each call replaces the handle's target, so the slot keeps only the most recent message.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* SetHandleText(NativeHandleSlot* p, string text)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = text;
		return p;
	}

	/// <summary>
	/// Returns the current target as a string, which is null if no text was ever stored.
	/// </summary>
	internal unsafe static string GetHandleText(NativeHandleSlot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns left; no bytes are copied from right.
	/// </summary>
	[SpecialName]
	internal unsafe static _Container_base_aux* AssignContainerBaseAux(_Container_base_aux* left, _Container_base_aux* right)
	{
		return left;
	}

	/// <summary>
	/// Reads the native string object at byte offset 12 of the exception and returns its character
	/// buffer through StringCStr. RuntimeErrorWhat reads the same offset.
	/// </summary>
	internal unsafe static sbyte* LogicErrorWhat(logic_error* p)
	{
		return StringCStr((ab*)((nint)(void*)p + (nint)12));
	}

	internal unsafe static sbyte* RuntimeErrorWhat(runtime_error* p)
	{
		return StringCStr((ab*)((nint)(void*)p + (nint)12));
	}

	/// <summary>
	/// Registers pf on the domain exit list. Any nonzero result from _atexit_m_appdomain ends the
	/// process through abort().
	/// </summary>
	internal unsafe static void _AtModuleExit_m(delegate*<void> pf)
	{
		if (_atexit_m_appdomain(pf) != 0)
		{
			abort();
		}
	}

	/// <summary>
	/// A node is two 32-bit words: the next node at offset 0 and the facet at offset 4. This
	/// matches the 8-byte allocation in RegisterFacet.
	/// </summary>
	internal unsafe static _Fac_node* ConstructFacNode(_Fac_node* p, _Fac_node* _Nextarg, locale.facet* _Facptrarg)
	{
		*(int*)p = (int)_Nextarg;
		*(int*)((nint)(void*)p + (nint)4) = (int)_Facptrarg;
		return p;
	}

	/// <summary>
	/// The lock is taken in the finally of an empty try, so an asynchronous abort cannot land
	/// between acquiring it and setting lockTaken. The outer finally releases it only if it was
	/// taken.
	/// </summary>
	internal unsafe static void _Fac_tidy_m()
	{
		bool lockTaken = false;
		int lockKind = 0;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				LockitAcquire(lockKind);
				lockTaken = true;
			}
			// The head jt moves on before its old node is deleted, and flag 1 makes DeleteFacNode
			// free the node's memory. For example, with list A then B, the first pass deletes A
			// with jt at B, and the second deletes B and leaves jt null.
			while (jt != null)
			{
				_Fac_node* ptr = jt;
				jt = *(_Fac_node**)jt;
				DeleteFacNode(ptr, 1u);
			}
		}
		finally
		{
			if (lockTaken)
			{
				LockitRelease(lockKind);
			}
		}
	}

	/// <summary>
	/// Calls pw on the node, then frees its memory only when bit 0 of flags is set. The input
	/// address is returned in both cases.
	/// </summary>
	internal unsafe static void* DeleteFacNode(_Fac_node* p, uint flags)
	{
		pw(p);
		if ((flags & 1u) != 0)
		{
			delete((void*)p);
		}
		return p;
	}

	/// <summary>
	/// Pushes the facet onto the head of jt. Whenever the list is empty at call time, it first
	/// registers _Fac_tidy_m for module exit, so the first facet added after a tidy registers it
	/// again.
	/// </summary>
	internal unsafe static void RegisterFacet(locale.facet* p)
	{
		if (jt == null)
		{
			_AtModuleExit_m(&_Fac_tidy_m);
		}
		// Allocates the 8 bytes described at ConstructFacNode. If filling the block throws, the
		// constructed flag lets the finally free it, and a null allocation gives a null result.
		_Fac_node* ptr = (_Fac_node*)@new(8u);
		bool constructed = false;
		_Fac_node* result;
		try
		{
			if (ptr != null)
			{
				*(_Fac_node**)ptr = jt;
				*(locale.facet**)((nint)(void*)ptr + (nint)4) = p;
				result = ptr;
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr);
			}
		}
		jt = result;
	}

	[SpecialName]
	internal unsafe static NativeCopyBlockA* AssignCopyBlockA(NativeCopyBlockA* left, NativeCopyBlockA* right)
	{
		return left;
	}

	/// <summary>
	/// Returns the GCHandle rebuilt from lockHandle, boxed, or null when lockHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr value = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		qd(value);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static bool IsLockInitialized()
	{
		return qe() != null;
	}

	/// <summary>
	/// When no lock object exists yet, creates a new object, clears lockHandle, passes the object
	/// to qd and resets the depth to 0. Every call then adds one, so two calls starting from
	/// nothing leave lockDepth at 2.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			object val = new object();
			lockHandle = null;
			qd(val);
			lockDepth = 0;
		}
		lockDepth = lockDepth + 1;
	}

	/// <summary>
	/// Drops one reference and calls qf when the count reaches 0. If lockDepth is already 0, this
	/// call takes it to -1 and qf is not called.
	/// </summary>
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		lockDepth = lockDepth - 1;
		if (lockDepth == 0)
		{
			qf();
		}
	}

	/// <summary>
	/// EnterLock and ExitLock pass qe() straight to Monitor, so the lock object must already exist;
	/// Monitor throws ArgumentNullException when given null.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(qe());
	}

	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(qe());
	}

	/// <summary>
	/// Enters only when the lock object exists and reports whether it did, so a caller that gets
	/// false must not call TryExitLock or ExitLock for this attempt.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Enter(qe());
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Exit(qe());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference, creating the lock if needed, and reports whether a lock object now exists.
	/// The two _initatexit methods use this result to decide whether to build their lists.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	/// <summary>
	/// Takes the same steps as RemoveLockReference.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseLockReference()
	{
		lockDepth = lockDepth - 1;
		if (lockDepth == 0)
		{
			qf();
		}
	}

	/// <summary>
	/// Allocates 128 bytes, room for 32 four-byte function pointers. The start goes through
	/// EncodePointer into lf, and lg is set to the same value so the list starts empty, with
	/// capacity le = 32. Returns 1 once set up and 0 when InitializeLock reports no lock.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			lf = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			lg = lf;
			le = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the domain list the same way, but returns 1 even when no lock exists and nothing was
	/// allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Uses the ThisModule type to find the module holding this code; ResolveFunctionPointer
	/// resolves tokens against that module's metadata.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is treated as a metadata method token. It is resolved in this
	/// module, and the runtime's native entry point for that method is returned as a callable
	/// pointer.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// The HDD option lives in the manager's own field at offset 4. MngSetHddOption writes it and
	/// returns 0 every time, and CDrvSetting reaches it through the manager pointer it keeps at
	/// offset 1868.
	/// </summary>
	internal unsafe static int MngGetHddOption(CPicMng* p)
	{
		return *(int*)((nint)(void*)p + (nint)4);
	}

	/// <summary>
	/// Each setting getter reads one int at a fixed offset of the native CDrvSetting. Each setter
	/// writes the value, sets the int right after it to 1, then calls vx on the manager pointer at
	/// offset 1868 and returns vx's result. For copies, the value is at 244 and its companion word
	/// at 248.
	/// </summary>
	internal unsafe static int SettingGetCopies(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)244);
	}

	internal unsafe static int SettingSetCopies(CDrvSetting* p, int in_lCopies)
	{
		*(int*)((nint)(void*)p + (nint)244) = in_lCopies;
		*(int*)((nint)(void*)p + (nint)248) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetOrientation(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)304);
	}

	internal unsafe static int SettingSetOrientation(CDrvSetting* p, int in_lOrientation)
	{
		*(int*)((nint)(void*)p + (nint)304) = in_lOrientation;
		*(int*)((nint)(void*)p + (nint)308) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetSource(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)4);
	}

	internal unsafe static int SettingSetSource(CDrvSetting* p, int in_lSource)
	{
		*(int*)((nint)(void*)p + (nint)4) = in_lSource;
		*(int*)((nint)(void*)p + (nint)8) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetQuality(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)484);
	}

	internal unsafe static int SettingSetQuality(CDrvSetting* p, int in_lQuality)
	{
		*(int*)((nint)(void*)p + (nint)484) = in_lQuality;
		*(int*)((nint)(void*)p + (nint)488) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetColor(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)364);
	}

	internal unsafe static int SettingSetColor(CDrvSetting* p, int in_lColor)
	{
		*(int*)((nint)(void*)p + (nint)364) = in_lColor;
		*(int*)((nint)(void*)p + (nint)368) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetColorManagementEx(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)964);
	}

	internal unsafe static int SettingSetColorManagementEx(CDrvSetting* p, int in_lColorManagementEx)
	{
		*(int*)((nint)(void*)p + (nint)964) = in_lColorManagementEx;
		*(int*)((nint)(void*)p + (nint)968) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingGetPaperSize(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)184);
	}

	/// <summary>
	/// Reads height from 208 and width from 212 whatever the current page id is, then returns the
	/// page id stored at 184.
	/// </summary>
	internal unsafe static int SettingGetPaperSize(CDrvSetting* p, int* out_lHeight, int* out_lWidth)
	{
		*out_lHeight = *(int*)((nint)(void*)p + (nint)208);
		*out_lWidth = *(int*)((nint)(void*)p + (nint)212);
		return SettingGetPaperSize(p);
	}

	internal unsafe static int SettingSetPaperSize(CDrvSetting* p, int in_lPage)
	{
		*(int*)((nint)(void*)p + (nint)184) = in_lPage;
		*(int*)((nint)(void*)p + (nint)188) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	/// <summary>
	/// Stores page id 256 with the given height and width, and sets only the companion word at 188.
	/// SpecGetUserPaperRange searches the spec's paper list for this same id, 256.
	/// </summary>
	internal unsafe static int SettingSetPaperSize(CDrvSetting* p, int in_lHeight, int in_lWidth)
	{
		*(int*)((nint)(void*)p + (nint)184) = 256;
		*(int*)((nint)(void*)p + (nint)208) = in_lHeight;
		*(int*)((nint)(void*)p + (nint)212) = in_lWidth;
		*(int*)((nint)(void*)p + (nint)188) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	/// <summary>
	/// Reports borderless only when the int at offset 64 is 2, the value SettingSetNoMargin writes
	/// for on. Only then is the trim at 1084 returned; otherwise out_lTrim stays 0 and the result
	/// is 0.
	/// </summary>
	internal unsafe static int SettingGetNoMargin(CDrvSetting* p, int* out_lTrim)
	{
		int result = 0;
		*out_lTrim = 0;
		if (*(int*)((nint)(void*)p + (nint)64) == 2)
		{
			result = 1;
			*out_lTrim = *(int*)((nint)(void*)p + (nint)1084);
		}
		return result;
	}

	/// <summary>
	/// Writes 2 for on or 1 for off and submits through vx. The trim is written and submitted in a
	/// second vx call only when the first call returned 0 and borderless was requested, so turning
	/// borderless off leaves the stored trim unchanged.
	/// </summary>
	internal unsafe static int SettingSetNoMargin(CDrvSetting* p, int in_bNoMargin, int in_lTrim)
	{
		if (in_bNoMargin != 0)
		{
			*(int*)((nint)(void*)p + (nint)64) = 2;
		}
		else
		{
			*(int*)((nint)(void*)p + (nint)64) = 1;
		}
		*(int*)((nint)(void*)p + (nint)68) = 1;
		int result = vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
		if (result == 0 && in_bNoMargin != 0)
		{
			*(int*)((nint)(void*)p + (nint)1084) = in_lTrim;
			*(int*)((nint)(void*)p + (nint)1088) = 1;
			result = vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
		}
		return result;
	}

	internal unsafe static int SettingGetAutoCut(CDrvSetting* p)
	{
		return *(int*)((nint)(void*)p + (nint)664);
	}

	internal unsafe static int SettingSetAutoCut(CDrvSetting* p, int in_lAutoCut)
	{
		*(int*)((nint)(void*)p + (nint)664) = in_lAutoCut;
		*(int*)((nint)(void*)p + (nint)668) = 1;
		return vx(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	/// <summary>
	/// These forward to the CPicMng pointer at offset 1868, passing the arguments unchanged and
	/// returning the manager's result.
	/// </summary>
	internal unsafe static int SettingGetHddOption(CDrvSetting* p)
	{
		return MngGetHddOption(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingSetHddOption(CDrvSetting* p, int in_lHDDOption)
	{
		return MngSetHddOption(*(CPicMng**)((nint)(void*)p + (nint)1868), in_lHDDOption);
	}

	internal unsafe static int SettingAddUserPaper(CDrvSetting* p, char* in_PaperSizeName, int in_lHeight, int in_lWidth, int* out_lID)
	{
		return wh(*(CPicMng**)((nint)(void*)p + (nint)1868), in_PaperSizeName, in_lHeight, in_lWidth, out_lID);
	}

	internal unsafe static int SettingDeleteUserPaper(CDrvSetting* p, int in_lID)
	{
		return MngDeleteUserPaper(*(CPicMng**)((nint)(void*)p + (nint)1868), in_lID);
	}

	internal unsafe static int SettingReset(CDrvSetting* p)
	{
		return MngResetSettings(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	internal unsafe static int SettingUpdate(CDrvSetting* p)
	{
		return wg(*(CPicMng**)((nint)(void*)p + (nint)1868));
	}

	/// <summary>
	/// CDrvSpec keeps its manager pointer at offset 18004, whereas the settings object keeps it at
	/// 1868.
	/// </summary>
	internal unsafe static int SpecIsInksetAutoSelect(CDrvSpec* p)
	{
		return MngIsInksetAutoSelect(*(CPicMng**)((nint)(void*)p + (nint)18004));
	}

	internal unsafe static int SpecGetQualityCount(CDrvSpec* p)
	{
		return *(int*)((nint)(void*)p + (nint)14552);
	}

	/// <summary>
	/// Spec lists share one layout: a count word, then entries 48 bytes apart with the item id at
	/// +0 and the enable flag at +4. An index that is not below the count returns 5. For example,
	/// quality entry 2 is read at 14596 + 96 = 14692, with its flag at 14696. The name comes from
	/// MngGetItemString using item kind 4 and the id.
	/// </summary>
	internal unsafe static int SpecGetQuality(CDrvSpec* p, int in_num, int* out_bEnable, int* out_lQualityID, NameBuffer* out_QualityName)
	{
		if (*(int*)((nint)(void*)p + (nint)14552) <= in_num)
		{
			return 5;
		}
		*out_bEnable = *(int*)((nint)(void*)p + (nint)14596 + in_num * 48 + 4);
		*out_lQualityID = *(int*)((nint)(void*)p + (nint)14596 + in_num * 48);
		return MngGetItemString(*(CPicMng**)((nint)(void*)p + (nint)18004), out_QualityName, 4, *out_lQualityID);
	}

	internal unsafe static int SpecGetColorCount(CDrvSpec* p)
	{
		return *(int*)((nint)(void*)p + (nint)12872);
	}

	/// <summary>
	/// The color list keeps its count at 12872 and entries from 12916, and names are looked up with
	/// item kind 7.
	/// </summary>
	internal unsafe static int SpecGetColor(CDrvSpec* p, int in_num, int* out_bEnable, int* out_lColorID, NameBuffer* out_ColorName)
	{
		if (*(int*)((nint)(void*)p + (nint)12872) <= in_num)
		{
			return 5;
		}
		*out_bEnable = *(int*)((nint)(void*)p + (nint)12916 + in_num * 48 + 4);
		*out_lColorID = *(int*)((nint)(void*)p + (nint)12916 + in_num * 48);
		return MngGetItemString(*(CPicMng**)((nint)(void*)p + (nint)18004), out_ColorName, 7, *out_lColorID);
	}

	internal unsafe static int SpecGetColorManagementCount(CDrvSpec* p)
	{
		return *(int*)((nint)(void*)p + (nint)16488);
	}

	/// <summary>
	/// The color-management list keeps its count at 16488 and entries from 16532. Only the id and
	/// flag are returned, with no name lookup, so any index below the count gives 0.
	/// </summary>
	internal unsafe static int SpecGetColorManagement(CDrvSpec* p, int in_num, int* out_bEnable, int* out_lColorManagementID)
	{
		if (*(int*)((nint)(void*)p + (nint)16488) <= in_num)
		{
			return 5;
		}
		*out_bEnable = *(int*)((nint)(void*)p + (nint)16532 + in_num * 48 + 4);
		*out_lColorManagementID = *(int*)((nint)(void*)p + (nint)16532 + in_num * 48);
		return 0;
	}

	internal unsafe static int SpecGetPaperSizeCount(CDrvSpec* p)
	{
		return *(int*)((nint)(void*)p + (nint)3224);
	}

	/// <summary>
	/// Paper-size entries also carry height at +8 and width at +12, and names use item kind 2.
	/// </summary>
	internal unsafe static int SpecGetPaperSize(CDrvSpec* p, int in_num, int* out_bEnable, int* out_lPageSizeID, NameBuffer* out_PageSizeName, int* out_lHeight, int* out_lWidth)
	{
		if (*(int*)((nint)(void*)p + (nint)3224) <= in_num)
		{
			return 5;
		}
		*out_bEnable = *(int*)((nint)(void*)p + (nint)3268 + in_num * 48 + 4);
		*out_lPageSizeID = *(int*)((nint)(void*)p + (nint)3268 + in_num * 48);
		*out_lHeight = *(int*)((nint)(void*)p + (nint)3268 + in_num * 48 + 8);
		*out_lWidth = *(int*)((nint)(void*)p + (nint)3268 + in_num * 48 + 12);
		return MngGetItemString(*(CPicMng**)((nint)(void*)p + (nint)18004), out_PageSizeName, 2, *out_lPageSizeID);
	}

	/// <summary>
	/// Scans the paper list for the entry with id 256. Its +8 and +12 words become the minimum
	/// height and width, and its +16 and +20 words the maximum. Returns 5 with the outputs
	/// unwritten when no such entry exists.
	/// </summary>
	internal unsafe static int SpecGetUserPaperRange(CDrvSpec* p, int* out_lMinHeight, int* out_lMinWidth, int* out_lMaxHeight, int* out_lMaxWidth)
	{
		for (int i = 0; i < *(int*)((nint)(void*)p + (nint)3224); i++)
		{
			if (*(int*)((nint)(void*)p + (nint)3268 + i * 48) == 256)
			{
				*out_lMinHeight = *(int*)((nint)(void*)p + (nint)3268 + i * 48 + 8);
				*out_lMinWidth = *(int*)((nint)(void*)p + (nint)3268 + i * 48 + 12);
				*out_lMaxHeight = *(int*)((nint)(void*)p + (nint)3268 + i * 48 + 16);
				*out_lMaxWidth = *(int*)((nint)(void*)p + (nint)3268 + i * 48 + 20);
				return 0;
			}
		}
		return 5;
	}

	internal unsafe static int SpecGetAutoCutCount(CDrvSpec* p)
	{
		return *(int*)((nint)(void*)p + (nint)15368);
	}

	/// <summary>
	/// The auto-cut list keeps its count at 15368 and entries from 15412, and names use item kind
	/// 5.
	/// </summary>
	internal unsafe static int SpecGetAutoCut(CDrvSpec* p, int in_num, int* out_bEnable, int* out_lAutoCutID, NameBuffer* out_AutoCutName)
	{
		if (*(int*)((nint)(void*)p + (nint)15368) <= in_num)
		{
			return 5;
		}
		*out_bEnable = *(int*)((nint)(void*)p + (nint)15412 + in_num * 48 + 4);
		*out_lAutoCutID = *(int*)((nint)(void*)p + (nint)15412 + in_num * 48);
		return MngGetItemString(*(CPicMng**)((nint)(void*)p + (nint)18004), out_AutoCutName, 5, *out_lAutoCutID);
	}

	/// <summary>
	/// Maps vo's answer for the roll width: 11 and 0 both give 0, and any other value gives 1.
	/// MngIsSupportedPrinter treats an answer of 11 the same way.
	/// </summary>
	internal unsafe static int SpecIsRollBorderlessSupported(CDrvSpec* p, int in_lRollWidthID)
	{
		int result = 0;
		int lSupport = vo(*(CPicMng**)((nint)(void*)p + (nint)18004), in_lRollWidthID);
		if (lSupport != 11)
		{
			result = ((lSupport != 0) ? 1 : 0);
		}
		return result;
	}

	/// <summary>
	/// Uses the same slot pattern as AllocHandle and FreeHandle: a GCHandle value stored as a
	/// 32-bit int, here holding a CDrvSpecIF.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static SpecInterfaceHandleSlot* AllocSpecHandle(SpecInterfaceHandleSlot* p)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(null);
		*(int*)p = (int)intPtr.ToPointer();
		return p;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeSpecHandle(SpecInterfaceHandleSlot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)p = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static SpecInterfaceHandleSlot* SetSpecInterface(SpecInterfaceHandleSlot* p, CDrvSpecIF drvSpecIF)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = drvSpecIF;
		return p;
	}

	internal unsafe static CDrvSpecIF GetSpecInterface(SpecInterfaceHandleSlot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		return (CDrvSpecIF)gCHandle.Target;
	}

	/// <summary>
	/// Takes the same steps as GetSpecInterface.
	/// </summary>
	internal unsafe static CDrvSpecIF GetSpecInterfaceReadOnly(SpecInterfaceHandleSlot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		return (CDrvSpecIF)gCHandle.Target;
	}

	/// <summary>
	/// The observer slot sits at offset 18008 of the spec, right after the manager pointer. It must
	/// have received a handle from AllocSpecHandle first, because a zero slot value cannot be
	/// turned into a GCHandle.
	/// </summary>
	internal unsafe static void SpecSetObserver(CDrvSpec* p, CDrvSpecIF drvSpecIF)
	{
		SetSpecInterface((SpecInterfaceHandleSlot*)((nint)(void*)p + (nint)18008), drvSpecIF);
	}

	/// <summary>
	/// Returns the address of the printer-type structure embedded at offset 16, not a copy of it.
	/// </summary>
	internal unsafe static PIC_PRINTERTYPEW* FuncGetPrinterType(CPicFunc* p)
	{
		return (PIC_PRINTERTYPEW*)((nint)(void*)p + (nint)16);
	}

	/// <summary>
	/// out_lSupported is set to 2 before the query, so it keeps that value if va does not write it.
	/// Results 9003 and 9004 are reported as success, just like 0.
	/// </summary>
	internal unsafe static int FuncGetItemSupport(CPicFunc* p, int in_lItemID, int* out_lSupported)
	{
		int result = 0;
		*out_lSupported = 2;
		result = va(p, 1, in_lItemID, 0u, 0, 4u, out_lSupported);
		if (result == 0 || result == 9003 || result == 9004)
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The manager keeps its CPicFunc at offset 12 and pointers to its setting, spec and status
	/// objects at offsets 16, 20 and 24.
	/// </summary>
	internal unsafe static CDrvSetting* MngGetDrvSetting(CPicMng* p)
	{
		return *(CDrvSetting**)((nint)(void*)p + (nint)16);
	}

	internal unsafe static CDrvSpec* MngGetDrvSpec(CPicMng* p)
	{
		return *(CDrvSpec**)((nint)(void*)p + (nint)20);
	}

	internal unsafe static CPrnStatus* MngGetPrnStatus(CPicMng* p)
	{
		return *(CPrnStatus**)((nint)(void*)p + (nint)24);
	}

	/// <summary>
	/// The info argument is never read. The overload chosen by its pointer type gives the matching
	/// GetPrinter level, 2 or 9.
	/// </summary>
	internal unsafe static uint MngGetInfoLevel(CPicMng* p, _PRINTER_INFO_2W* info)
	{
		return 2u;
	}

	internal unsafe static uint MngGetInfoLevel(CPicMng* p, _PRINTER_INFO_9W* info)
	{
		return 9u;
	}

	/// <summary>
	/// Returns the address at offset 4, the same place SettingGetSource reads, so the data-info
	/// structure starts at the source field.
	/// </summary>
	internal unsafe static PIC_DATAINFW* SettingGetDataInfo(CDrvSetting* p)
	{
		return (PIC_DATAINFW*)((nint)(void*)p + (nint)4);
	}

	/// <summary>
	/// Runs vq with the printer name, then vv, then vw, then the support check, stopping at the
	/// first nonzero result. An unsupported printer turns a 0 result into 11.
	/// </summary>
	internal unsafe static int MngInitialize(CPicMng* p, char* lpctPrinterName)
	{
		int result = vq(p, lpctPrinterName, 1);
		if (result == 0)
		{
			result = vv(p);
			if (result != 0)
			{
				return result;
			}
			result = vw(p);
			if (result != 0)
			{
				return result;
			}
			if (MngIsSupportedPrinter(p) == 0)
			{
				result = 11;
			}
		}
		return result;
	}

	internal unsafe static int MngIsSupportedPrinter(CPicMng* p)
	{
		return (vo(p, 1) == 11) ? 0 : 1;
	}

	/// <summary>
	/// Returns 1 when bit 0x02 of the flags word at offset 68 is set.
	/// </summary>
	internal unsafe static int MngIsInksetAutoSelect(CPicMng* p)
	{
		int result = 0;
		if ((*(int*)((nint)(void*)p + (nint)68) & 2) != 0)
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// The spec-backed lookups return 8 when the manager has no spec pointer at offset 20;
	/// otherwise they return the spec's own result.
	/// </summary>
	internal unsafe static int MngGetMediaId(CPicMng* p, int in_nDevID, int* out_lMediaID)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)20) != 0)
		{
			result = sm(*(CDrvSpec**)((nint)(void*)p + (nint)20), in_nDevID, out_lMediaID);
		}
		return result;
	}

	internal unsafe static int MngConvertMediaId(CPicMng* p, int* lMediaID, int in_lInkset)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)20) != 0)
		{
			result = sn(*(CDrvSpec**)((nint)(void*)p + (nint)20), lMediaID, in_lInkset);
		}
		return result;
	}

	internal unsafe static int MngGetSourceId(CPicMng* p, int in_nAttr, int* out_lSourceID)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)20) != 0)
		{
			result = sj(*(CDrvSpec**)((nint)(void*)p + (nint)20), in_nAttr, out_lSourceID);
		}
		return result;
	}

	/// <summary>
	/// A null DEVMODE returns 8 without calling vb.
	/// </summary>
	internal unsafe static int MngApplyDevMode(CPicMng* p, _devicemodeW* pDevMode)
	{
		if (pDevMode == null)
		{
			return 8;
		}
		return vb(*(CPicFunc**)((nint)(void*)p + (nint)12), pDevMode);
	}

	internal unsafe static int MngGetData(CPicMng* p, int in_lItemID, PIC_DATAW* picData)
	{
		return un(*(CPicFunc**)((nint)(void*)p + (nint)12), in_lItemID, picData);
	}

	/// <summary>
	/// vv and vw run after um whether or not it succeeded, their results are discarded, and the
	/// caller receives um's result.
	/// </summary>
	internal unsafe static int MngSetData(CPicMng* p, int in_lItemID, PIC_DATAW* picData)
	{
		int result = um(*(CPicFunc**)((nint)(void*)p + (nint)12), in_lItemID, picData);
		vv(p);
		vw(p);
		return result;
	}

	internal unsafe static int MngGetRange(CPicMng* p, int in_lItemID, PIC_RANGEW* picRange, PIC_RANGEDATAW** picRangeData)
	{
		return uo(*(CPicFunc**)((nint)(void*)p + (nint)12), in_lItemID, picRange, picRangeData);
	}

	/// <summary>
	/// Gated on the int at offset 8: when it is 0, the call returns 8 without touching the
	/// CPicFunc. MngResetSettings, MngDeleteUserPaper and MngGetPrinterSpec use the same gate.
	/// </summary>
	internal unsafe static int MngGetItemString(CPicMng* p, NameBuffer* out_String, int in_lItemID, int in_lValue)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)8) != 0)
		{
			result = ue(*(CPicFunc**)((nint)(void*)p + (nint)12), out_String, in_lItemID, in_lValue);
		}
		return result;
	}

	/// <summary>
	/// vv and vw run after tx whatever tx returned.
	/// </summary>
	internal unsafe static int MngResetSettings(CPicMng* p)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)8) != 0)
		{
			result = tx(*(CPicFunc**)((nint)(void*)p + (nint)12));
			vv(p);
			vw(p);
		}
		return result;
	}

	internal unsafe static int MngDeleteUserPaper(CPicMng* p, int in_lID)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)8) != 0)
		{
			result = ur(*(CPicFunc**)((nint)(void*)p + (nint)12), in_lID);
			// Returns on failure before vv and vw, so the cached objects are refreshed only after
			// a successful delete.
			if (result != 0)
			{
				return result;
			}
			vv(p);
			vw(p);
		}
		return result;
	}

	internal unsafe static int MngSetHddOption(CPicMng* p, int in_lHDDOption)
	{
		*(int*)((nint)(void*)p + (nint)4) = in_lHDDOption;
		return 0;
	}

	internal unsafe static int MngGetPrinterSpec(CPicMng* p, PICEX_PRINTERPARAM_SPECW* io_Spec)
	{
		int result = 8;
		if (*(int*)((nint)(void*)p + (nint)8) != 0)
		{
			result = us(*(CPicFunc**)((nint)(void*)p + (nint)12), io_Spec);
		}
		return result;
	}

	internal unsafe static int MngUpdate(CPicMng* p)
	{
		return wp(p);
	}

	/// <summary>
	/// Codes at 4 and 8, the warning count at 28 and the flags at 1356 and 1372 become -1, so a
	/// cleared status reports -1 warnings. Other counts and ids become 0. The arrays are zeroed:
	/// 1024 bytes for 256 four-byte warnings, 64 bytes for each 16-int array, 64 bytes of job name
	/// and 32 bytes of serial number.
	/// </summary>
	internal unsafe static void StatusClear(CPrnStatus* p)
	{
		*(int*)((nint)(void*)p + (nint)4) = -1;
		*(int*)((nint)(void*)p + (nint)8) = -1;
		*(int*)((nint)(void*)p + (nint)28) = -1;
		memset((void*)((nint)(void*)p + (nint)32), 0, 1024u);
		*(int*)((nint)(void*)p + (nint)12) = 0;
		*(int*)((nint)(void*)p + (nint)16) = 0;
		*(int*)((nint)(void*)p + (nint)1056) = 0;
		memset((void*)((nint)(void*)p + (nint)1060), 0, 64u);
		*(int*)((nint)(void*)p + (nint)1124) = 0;
		memset((void*)((nint)(void*)p + (nint)1128), 0, 64u);
		*(int*)((nint)(void*)p + (nint)1192) = 0;
		memset((void*)((nint)(void*)p + (nint)1196), 0, 64u);
		memset((void*)((nint)(void*)p + (nint)1260), 0, 64u);
		memset((void*)((nint)(void*)p + (nint)1324), 0, 32u);
		*(int*)((nint)(void*)p + (nint)20) = 0;
		*(int*)((nint)(void*)p + (nint)24) = 0;
		*(int*)((nint)(void*)p + (nint)1356) = -1;
		*(int*)((nint)(void*)p + (nint)1364) = 0;
		*(int*)((nint)(void*)p + (nint)1368) = 0;
		*(int*)((nint)(void*)p + (nint)1372) = -1;
		*(int*)((nint)(void*)p + (nint)1376) = 0;
		*(int*)((nint)(void*)p + (nint)1380) = 0;
	}

	internal unsafe static char* StatusGetString(CPrnStatus* p)
	{
		return *(char**)((nint)(void*)p + (nint)1412);
	}

	internal unsafe static int StatusGetResult(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1392);
	}

	/// <summary>
	/// Dispatches on the header byte minus one: header 1 sets the status code, 2 the error code, 4
	/// the warnings and 19 the cancel code. Headers with empty cases, header 0 (which becomes -1)
	/// and headers above 64 are ignored. Single-byte fields take only the first parameter byte.
	/// </summary>
	internal unsafe static void StatusParseField(CPrnStatus* p, byte in_Header, int in_ParamSize, byte* in_pParam)
	{
		switch (in_Header - 1)
		{
		case 0:
			StatusSetStatusCode(p, *in_pParam);
			return;
		case 1:
			StatusSetErrorCode(p, *in_pParam);
			return;
		case 2:
			return;
		case 3:
			StatusSetWarnings(p, in_pParam, in_ParamSize);
			return;
		case 4:
			return;
		case 5:
			xi(p, in_pParam, in_ParamSize);
			return;
		case 6:
			return;
		case 7:
			return;
		case 8:
			return;
		case 9:
			return;
		case 10:
			return;
		case 11:
			return;
		case 12:
			StatusSetMaintenanceCartridges(p, in_pParam, in_ParamSize);
			return;
		case 13:
			return;
		case 14:
			xm(p, in_pParam, in_ParamSize);
			return;
		case 15:
			StatusSetPaperPaths(p, in_pParam, in_ParamSize);
			return;
		case 16:
			return;
		case 17:
			return;
		case 18:
			StatusSetCancelCode(p, *in_pParam);
			return;
		case 19:
			return;
		case 20:
			return;
		case 21:
			return;
		case 22:
			return;
		case 23:
			return;
		case 24:
			StatusSetJobName(p, in_pParam, in_ParamSize);
			return;
		case 25:
			return;
		case 26:
			return;
		case 27:
			return;
		case 28:
			return;
		case 29:
			return;
		case 30:
			// Header 31 and header 64 both write the serial number, so a later block overwrites
			// the bytes it covers.
			StatusSetSerialNumber(p, in_pParam, in_ParamSize);
			return;
		case 31:
			return;
		case 32:
			return;
		case 33:
			return;
		case 34:
			return;
		case 35:
			return;
		case 36:
			return;
		case 37:
			return;
		case 38:
			StatusSetInkset(p, *in_pParam);
			return;
		case 39:
			// Both flags come from the same first byte of the parameter: bit 0x08 for paper width
			// detection and bit 0x40 for the HDD option.
			StatusSetPaperWidthDetect(p, in_pParam);
			StatusSetHddOption(p, in_pParam);
			return;
		case 40:
			return;
		case 41:
			return;
		case 42:
			return;
		case 43:
			StatusSetPaperWidth(p, in_pParam, in_ParamSize);
			return;
		case 44:
			yc(p, in_pParam, in_ParamSize);
			return;
		case 45:
			return;
		case 46:
			return;
		case 47:
			return;
		case 48:
			return;
		case 49:
			return;
		case 50:
			return;
		case 51:
			return;
		case 52:
			return;
		case 53:
			return;
		case 54:
			return;
		case 55:
			return;
		case 56:
			return;
		case 57:
			return;
		case 58:
			return;
		case 59:
			return;
		case 60:
			return;
		case 61:
			return;
		case 62:
			xz(p, in_pParam, in_ParamSize);
			return;
		case 63:
			StatusSetSerialNumber(p, in_pParam, in_ParamSize);
			return;
		default:
			return;
		}
	}

	internal unsafe static void StatusSetStatusCode(CPrnStatus* p, int in_StatusCode)
	{
		*(int*)((nint)(void*)p + (nint)4) = in_StatusCode;
	}

	internal unsafe static int StatusGetStatusCode(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)4);
	}

	internal unsafe static void StatusSetErrorCode(CPrnStatus* p, int in_ErrorCode)
	{
		*(int*)((nint)(void*)p + (nint)8) = in_ErrorCode;
	}

	internal unsafe static int StatusGetErrorCode(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)8);
	}

	/// <summary>
	/// Keeps at most 256 entries, matching the 1024 bytes StatusClear zeroes, and widens each byte
	/// to a four-byte int. For example, 300 warning bytes store only the first 256.
	/// </summary>
	internal unsafe static void StatusSetWarnings(CPrnStatus* p, byte* in_pWarningCode, int in_WarningCount)
	{
		if (in_WarningCount > 256)
		{
			in_WarningCount = 256;
		}
		*(int*)((nint)(void*)p + (nint)28) = in_WarningCount;
		for (int i = 0; i < *(int*)((nint)(void*)p + (nint)28); i++)
		{
			*(int*)((nint)(void*)p + (nint)32 + i * 4) = *(byte*)((nint)(void*)in_pWarningCode + (nint)i);
		}
	}

	internal unsafe static int StatusGetWarningCount(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)28);
	}

	internal unsafe static int* StatusGetWarnings(CPrnStatus* p)
	{
		return (int*)((nint)(void*)p + (nint)32);
	}

	internal unsafe static int StatusGetSourceId(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)12);
	}

	internal unsafe static int StatusGetActiveRoll(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)16);
	}

	/// <summary>
	/// Keeps at most 16 entries and widens each byte to an int in the 64-byte array at 1060.
	/// </summary>
	internal unsafe static void StatusSetMaintenanceCartridges(CPrnStatus* p, byte* in_pMainteCartRemain, int in_MainteCartCount)
	{
		if (in_MainteCartCount > 16)
		{
			in_MainteCartCount = 16;
		}
		*(int*)((nint)(void*)p + (nint)1056) = in_MainteCartCount;
		for (int i = 0; i < *(int*)((nint)(void*)p + (nint)1056); i++)
		{
			*(int*)((nint)(void*)p + (nint)1060 + i * 4) = *(byte*)((nint)(void*)in_pMainteCartRemain + (nint)i);
		}
	}

	/// <summary>
	/// The block holds three-byte records, and only each record's first byte is kept. For example,
	/// 10 bytes give 3 paths with the leftover byte ignored, and more than 16 records are capped at
	/// 16.
	/// </summary>
	internal unsafe static void StatusSetPaperPaths(CPrnStatus* p, byte* in_pPaperPath, int in_PaperPathSize)
	{
		int pathCount = in_PaperPathSize / 3;
		if (pathCount > 16)
		{
			pathCount = 16;
		}
		*(int*)((nint)(void*)p + (nint)1192) = pathCount;
		for (int i = 0; i < *(int*)((nint)(void*)p + (nint)1192); i++)
		{
			*(int*)((nint)(void*)p + (nint)1196 + i * 4) = *in_pPaperPath;
			in_pPaperPath += 3L;
		}
	}

	internal unsafe static void StatusSetCancelCode(CPrnStatus* p, int in_CancelCode)
	{
		*(int*)((nint)(void*)p + (nint)20) = in_CancelCode;
	}

	/// <summary>
	/// Skips a 5-byte header and copies at most 64 bytes, writing no terminator, so the rest of the
	/// field keeps what StatusClear left. A block of 5 bytes or fewer copies nothing.
	/// </summary>
	internal unsafe static void StatusSetJobName(CPrnStatus* p, byte* in_pJobName, int in_JobNameSize)
	{
		int headerSize = 5;
		in_pJobName += headerSize;
		in_JobNameSize -= headerSize;
		if (in_JobNameSize > 64)
		{
			in_JobNameSize = 64;
		}
		for (int i = 0; i < in_JobNameSize; i++)
		{
			*(sbyte*)((nint)(void*)p + (nint)1260 + (nint)i) = (sbyte)(*(byte*)((nint)(void*)in_pJobName + (nint)i));
		}
	}

	/// <summary>
	/// Copies at most 32 bytes into the field StatusClear zeroes. With shorter input, the rest of
	/// the field is left unchanged.
	/// </summary>
	internal unsafe static void StatusSetSerialNumber(CPrnStatus* p, byte* in_pSerialNumber, int in_SerialNumberSize)
	{
		if (in_SerialNumberSize > 32)
		{
			in_SerialNumberSize = 32;
		}
		for (int i = 0; i < in_SerialNumberSize; i++)
		{
			*(sbyte*)((nint)(void*)p + (nint)1324 + (nint)i) = (sbyte)(*(byte*)((nint)(void*)in_pSerialNumber + (nint)i));
		}
	}

	internal unsafe static sbyte* StatusGetSerialNumber(CPrnStatus* p)
	{
		return (sbyte*)((nint)(void*)p + (nint)1324);
	}

	/// <summary>
	/// Inkset code 49 is stored as 1 and 81 as 2; any other code leaves the stored inkset as it
	/// was. The media ids are refreshed in every case.
	/// </summary>
	internal unsafe static void StatusSetInkset(CPrnStatus* p, int in_Inkset)
	{
		switch (in_Inkset)
		{
		case 49:
			*(int*)((nint)(void*)p + (nint)24) = 1;
			break;
		case 81:
			*(int*)((nint)(void*)p + (nint)24) = 2;
			break;
		}
		StatusUpdateMediaIds(p);
	}

	internal unsafe static int StatusGetInkset(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)24);
	}

	internal unsafe static void StatusSetPaperWidthDetect(CPrnStatus* p, byte* in_pPrinterSpec2)
	{
		if ((*in_pPrinterSpec2 & 8) != 0)
		{
			*(int*)((nint)(void*)p + (nint)1356) = 1;
		}
		else
		{
			*(int*)((nint)(void*)p + (nint)1356) = 0;
		}
	}

	internal unsafe static int StatusGetPaperWidthDetect(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1356);
	}

	internal unsafe static void StatusSetHddOption(CPrnStatus* p, byte* in_pPrinterSpec2)
	{
		if ((*in_pPrinterSpec2 & 0x40) != 0)
		{
			*(int*)((nint)(void*)p + (nint)1372) = 1;
		}
		else
		{
			*(int*)((nint)(void*)p + (nint)1372) = 0;
		}
	}

	internal unsafe static int StatusGetHddOption(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1372);
	}

	/// <summary>
	/// The width is two little-endian bytes, so 0x68 0x01 gives 104 + 256 = 360. A 4-byte block
	/// carries a second width the same way; otherwise the second width is 0. The unit word at 1360
	/// is set to 0, which selects the default conversion in the getters.
	/// </summary>
	internal unsafe static void StatusSetPaperWidth(CPrnStatus* p, byte* in_pPaperWidth, int in_ParamSize)
	{
		*(int*)((nint)(void*)p + (nint)1360) = 0;
		*(int*)((nint)(void*)p + (nint)1364) = (int)(*in_pPaperWidth + in_pPaperWidth[1] * 256);
		if (in_ParamSize == 4)
		{
			*(int*)((nint)(void*)p + (nint)1368) = (int)(in_pPaperWidth[2] + in_pPaperWidth[3] * 256);
		}
		else
		{
			*(int*)((nint)(void*)p + (nint)1368) = 0;
		}
	}

	/// <summary>
	/// Converts by the unit word at 1360: 1 returns the raw value, 2 multiplies by 2.54, and
	/// anything else scales by 254/360, each adding 0.5 before truncating. For example, raw 360
	/// with the default unit gives 254.5, returned as 254, and raw 100 with unit 2 also gives 254.
	/// </summary>
	internal unsafe static int StatusGetPaperWidth(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1360) switch
		{
			1 => *(int*)((nint)(void*)p + (nint)1364), 
			2 => (int)(*(int*)((nint)(void*)p + (nint)1364) * 2.54 + 0.5), 
			_ => (int)((double)(*(int*)((nint)(void*)p + (nint)1364) * 254) / 360.0 + 0.5), 
		};
	}

	/// <summary>
	/// Applies the same unit conversion to the second width stored at 1368.
	/// </summary>
	internal unsafe static int StatusGetSecondPaperWidth(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1360) switch
		{
			1 => *(int*)((nint)(void*)p + (nint)1368), 
			2 => (int)(*(int*)((nint)(void*)p + (nint)1368) * 2.54 + 0.5), 
			_ => (int)((double)(*(int*)((nint)(void*)p + (nint)1368) * 254) / 360.0 + 0.5), 
		};
	}

	/// <summary>
	/// Converts each nonzero media id in place through the manager pointer at offset 1384, using
	/// the current inkset. Nothing is converted while the inkset is 0, which is the state
	/// StatusClear leaves it in.
	/// </summary>
	internal unsafe static void StatusUpdateMediaIds(CPrnStatus* p)
	{
		if (*(int*)((nint)(void*)p + (nint)24) != 0 && *(int*)((nint)(void*)p + (nint)1376) != 0)
		{
			MngConvertMediaId(*(CPicMng**)((nint)(void*)p + (nint)1384), (int*)((nint)(void*)p + (nint)1376), *(int*)((nint)(void*)p + (nint)24));
		}
		if (*(int*)((nint)(void*)p + (nint)24) != 0 && *(int*)((nint)(void*)p + (nint)1380) != 0)
		{
			MngConvertMediaId(*(CPicMng**)((nint)(void*)p + (nint)1384), (int*)((nint)(void*)p + (nint)1380), *(int*)((nint)(void*)p + (nint)24));
		}
	}

	internal unsafe static int StatusGetMediaId(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1376);
	}

	internal unsafe static int StatusGetMediaId2(CPrnStatus* p)
	{
		return *(int*)((nint)(void*)p + (nint)1380);
	}
}
