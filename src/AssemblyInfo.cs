using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

[assembly:AssemblyProduct ("VelreNex")]
[assembly:AssemblyTitle ("VelreNex.Android")]
[assembly:AssemblyCompany ("")]
[assembly:AssemblyDescription ("")]

[assembly:AssemblyVersion ("1.0.0.0")]

[assembly:AssemblyConfiguration ("")]
[assembly:AssemblyCopyright ("Copyright © 2015, Example Corp")]
[assembly:AssemblyCulture ("")]
[assembly:AssemblyFileVersion ("1.0.0.0")]
[assembly:AssemblyInformationalVersion ("1.0.0.0")]
[assembly:AssemblyTrademark("VelreNex")]
