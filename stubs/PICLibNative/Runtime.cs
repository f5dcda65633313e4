// Stand-in for the C++ runtime internals that 003_PICLib's Module1.cs calls (start-up state,
// module exit list, facet list, lock object). The real ones are native code of the C++ runtime
// linked into the mixed-mode PICLib64.dll; these keep the same state in plain statics.
using System;
using System.Collections.Generic;
using b;
using std;

internal partial class Module1
{
	/// <summary>Reason of the last DllMain call; -1 (all bits set) = not inside DllMain.</summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	internal static bool hi;	// process-wide native initialization done

	internal static bool hj;	// native part initialized

	internal static bool hk;	// app-domain initialization done

	internal static bool ht;	// this module started the native runtime

	internal static int hl;	// load count shared by the app domains

	internal unsafe static _Fac_node* jt;	// head of the registered facet list

	internal unsafe static delegate*<void>* lf;	// process exit list: begin, end and capacity

	internal unsafe static delegate*<void>* lg;

	internal static uint le;

	private static object s_LockObject;

	private static readonly List<IntPtr> s_ExitList = new List<IntPtr>();

	/// <summary>The module has native code that needs the process-wide start-up.</summary>
	internal static bool nv()
	{
		return __native_startup_state != __enative_startup_state.__initialized;
	}

	/// <summary>The module has per-app-domain initializers.</summary>
	internal static bool nw()
	{
		return !hk;
	}

	internal static void nz()
	{
		__native_startup_state = __enative_startup_state.__initialized;
		hi = true;
		hj = true;
	}

	internal unsafe static void oo(LanguageSupport* p)
	{
		if (NeedsInitialization())
		{
			InitializeDefaultDomain(p);
		}
		hk = true;
		exitRegistered = 1;
	}

	/// <summary>Module-wide teardown after the last app domain has gone.</summary>
	internal static void os()
	{
		_exit_callback();
		__native_startup_state = __enative_startup_state.__uninitialized;
		hi = false;
		hj = false;
	}

	/// <summary>Destroys the facet of a list node; the stand-in's facets own no memory.</summary>
	internal unsafe static void pw(_Fac_node* p)
	{
		*(locale.facet**)((nint)(void*)p + (nint)4) = null;
	}

	internal static void qd(object value)
	{
		s_LockObject = value;
	}

	internal static object qe()
	{
		return s_LockObject;
	}

	internal static void qf()
	{
		s_LockObject = null;
	}

	internal unsafe static int _atexit_m_appdomain(delegate*<void> pf)
	{
		s_ExitList.Add((IntPtr)pf);
		return 0;
	}

	/// <summary>Runs the registered exit functions, last registered first, once each.</summary>
	internal unsafe static void _app_exit_callback()
	{
		while (s_ExitList.Count > 0)
		{
			delegate*<void> pf = (delegate*<void>)s_ExitList[s_ExitList.Count - 1];
			s_ExitList.RemoveAt(s_ExitList.Count - 1);
			pf();
		}
	}

	internal static void _exit_callback()
	{
		_app_exit_callback();
	}
}
