using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Title, product and company match IDS_PLUGIN_NAME and IDS_COMPANY_NAME in Resources.resx.
// VersionDlg shows the assembly version and the copyright.
[assembly: AssemblyTitle("LFP Print Plug-In")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Northwind Devices")]
[assembly: AssemblyProduct("LFP Print Plug-In")]
[assembly: AssemblyCopyright("Copyright (C) Northwind Devices 2011-2026, All rights reserved.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Office creates SolneTro.Connect through COM, and Connect carries no ComVisible of its own.
[assembly: ComVisible(true)]

[assembly: AssemblyVersion("1.16.1.0")]
[assembly: AssemblyFileVersion("1.16.1.0")]

[assembly: InternalsVisibleTo("SolneTro.Tests")]
