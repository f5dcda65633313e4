// The add-in's dialogs, its singletons and the stand-in printers are shared: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	sealed class ModuleInitializerAttribute : Attribute { }
}

namespace SolneTro.Tests
{
	/// <summary>
	/// dotnet test does not hand a variable named "ProgramFiles(x86)" on to the Mono test host, so
	/// test.sh passes the install root as PF86 and it is set here before any test runs.
	/// </summary>
	static class TestEnvironment
	{
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Run()
		{
			System.Environment.SetEnvironmentVariable("ProgramFiles(x86)", System.Environment.GetEnvironmentVariable("PF86"));
		}
	}
}
