using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.App;

[assembly:AssemblyProduct ("VelreNex")]
[assembly:AssemblyTitle ("VelreNex.Android")]
[assembly:AssemblyCompany ("Sign Boards, Co. Example (www.signboards.example)")]
[assembly:AssemblyDescription ("Sign Boards, Company Example (www.signboards.example)")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// You can specify all the values or you can default the Build and Revision Numbers 
// by using the '*' as shown below:
// [assembly: AssemblyVersion("1.0.*")]
[assembly:AssemblyVersion ("1.0.0.0")]

[assembly:AssemblyConfiguration ("")]
[assembly:AssemblyCopyright ("Copyright © 2015, Example Corp")]
[assembly:AssemblyCulture ("")]
[assembly:AssemblyFileVersion ("1.0.0.0")]
[assembly:AssemblyInformationalVersion ("1.0.0.0")]
[assembly:AssemblyTrademark("VelreNex")]
