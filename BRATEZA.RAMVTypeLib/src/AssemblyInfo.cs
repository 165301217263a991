using System;
using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Request And Test Management Visualizer Data Type Libraries")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Ixdalin Corp.")]
[assembly: AssemblyProduct("Request And Test Management Visualizer Data Type Libraries")]
[assembly: AssemblyCopyright("Copyright © Ixdalin Corp. 2007")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM:
[assembly: Guid("008F637D-F015-4005-A50E-09DF1E40AD4E")]

[assembly:AssemblyVersion("0.5.0.0")]
