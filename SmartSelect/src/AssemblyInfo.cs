using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following set of attributes.
// Change these attribute values to modify the information associated with an assembly.

// Review the values of the assembly attributes

[assembly: System.Reflection.AssemblyTitleAttribute("SmartSelect")]
[assembly: System.Reflection.AssemblyDescriptionAttribute("SmartSelect")]
[assembly: System.Reflection.AssemblyCompanyAttribute("Gartenor")]
[assembly: System.Reflection.AssemblyCopyrightAttribute("Copyright 1999-2012 Gartenor")]
[assembly: System.Runtime.InteropServices.ComVisibleAttribute(false)]
[assembly: System.Runtime.InteropServices.GuidAttribute("c003f7c2-4cc5-4dfc-825a-0d05b41ebd6d")]
[assembly: System.Reflection.AssemblyVersionAttribute("1.1.2.5")]
[assembly: System.Reflection.AssemblyFileVersionAttribute("1.1.2.5")]
[assembly: System.Reflection.AssemblyProductAttribute("SmartSelect")]
