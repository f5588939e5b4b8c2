using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
[assembly: AssemblyTitle("VelreNex")]
[assembly: AssemblyDescription("Sign Boards, Company Example (www.signboards.example)")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Sign Boards, Co. Example (www.signboards.example)")]
[assembly: AssemblyProduct("NewVelreNex")]
[assembly: AssemblyCopyright("Copyright © Example Company 2016")]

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
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyInformationalVersion("1.00")]
[assembly: AssemblyCulture("fa-IR")]
