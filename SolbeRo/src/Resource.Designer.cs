using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyCompany("New Ralbezo")]
[assembly: AssemblyProduct("Ralbezo Sync Drive")]
[assembly: AssemblyCopyright("Copyright ? 2014")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: Guid("f67c9b87-8978-4f62-97ec-0f23d6573fb1")]
[assembly: AssemblyVersion("1.1.2.5")]
[assembly: AssemblyFileVersion("1.1.2.5")]
[assembly: AssemblyInformationalVersion("1.1.2.5")]
