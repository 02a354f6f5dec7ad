using System;
using System.Reflection;

namespace EvnoTec.ZaldeLix.Runtime;

public sealed partial class ExtensionLoader
{
    /// <summary>
    /// Every assembly loaded into the domain after Initialize goes through ProcessAssembly.
    /// </summary>
    private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
    {
        ProcessAssembly(args.LoadedAssembly);
    }

    /// <summary>
    /// Ends every extension application (its Terminate) and forgets the loaded extensions.
    /// </summary>
    internal static void Terminate()
    {
        foreach (IDisposable holder in extensions_.Values)
        {
            holder.Dispose();
        }
        extensions_.Clear();
        resolved_.Clear();
    }

    /// <summary>
    /// Resolves a name to an extension assembly already loaded, remembering what it resolved.
    /// </summary>
    private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        foreach (Assembly assembly in extensions_.Keys)
        {
            if (string.Equals(assembly.FullName, args.Name, StringComparison.OrdinalIgnoreCase))
            {
                resolved_[assembly] = args.Name;
                return assembly;
            }
        }
        return null;
    }
}
