/*
 * Tracks loaded extension assemblies in the static extensions_ table, which maps each Assembly to
 * an ExtensionApplicationHolder. Initialize hooks the AppDomain AssemblyLoad and AssemblyResolve
 * events. ProcessAssembly registers an assembly only when it references this library's own
 * assembly; it creates the entry-point instance, and the holder's constructor then initializes it.
 * Load1 loads a file explicitly and registers it with a caller-supplied holder type. IsLoaded and
 * FileIsLoad answer from this table, so an assembly counts as loaded only once it is registered,
 * not merely present in the domain.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Permissions;

namespace EvnoTec.ZaldeLix.Runtime;

public sealed partial class ExtensionLoader : MarshalByRefObject
{
    [SecurityPermission(SecurityAction.LinkDemand, Infrastructure = true)]
    public static Assembly Load(string fileName)
    {
        Assembly? assemblyResult = null;
        // Normalizes the path first; if the result is empty or no such file exists, the method
        // returns null instead of throwing.
        fileName = Module1.NormalizeLoadFilename(fileName);
        if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
        {
            assemblyResult = Assembly.LoadFrom(fileName);
        }

        return assemblyResult;
    }

    public static bool IsLoaded(string fileName)
    {
        bool result;
        // Any exception from normalization or from FileIsLoad, for example reading a file that is
        // not an assembly, is reported as not loaded.
        try
        {
            fileName = Module1.NormalizeLoadFilename(fileName);
            if (!File.Exists(fileName))
            {
                result = false;
            }
            else
            {
                if (FileIsLoad(fileName))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
        }
        catch
        {
            result = false;
        }

        return result;
    }

    public static bool FileIsLoad(string fileName)
    {
        // GetAssemblyName throws when the file is missing or is not an assembly; IsLoaded turns
        // that into false, but direct callers see the exception.
        var assemblyName = AssemblyName.GetAssemblyName(fileName);
        var enumerator = extensions_.GetEnumerator();
        while (enumerator.MoveNext())
        {
            // Entries match on CodeBase, compared without regard to case, so the same path
            // differing only in letter case is treated as already registered.
            if (string.Compare(((Assembly)enumerator.Key).GetName().CodeBase, assemblyName.CodeBase, ignoreCase: true) == 0)
            {
                return true;
            }
        }

        return false;
    }

    private ExtensionLoader()
    {
    }

    /// <summary>
    /// Both tables exist before any static member runs, so the lookups and Add calls never see
    /// null.
    /// </summary>
    static ExtensionLoader()
    {
        extensions_ = new Hashtable();
        resolved_ = new Hashtable();
    }

    /// <summary>
    /// Must run before automatic registration can happen; assemblies loaded earlier are not passed
    /// through the load handler.
    /// </summary>
    internal static void Initialize()
    {
        var currentDomain = AppDomain.CurrentDomain;
        currentDomain.AssemblyLoad += OnAssemblyLoad;
        currentDomain.AssemblyResolve += OnAssemblyResolve;
    }

    internal static void ProcessAssembly(Assembly assembly)
    {
        // An assembly already in the table is skipped, which keeps Hashtable.Add below from
        // throwing on a duplicate key.
        if (!extensions_.Contains(assembly))
        {
            var name = Assembly.GetExecutingAssembly().GetName().Name;
            var referencedAssemblies = assembly.GetReferencedAssemblies();
            for (var i = 0; i < referencedAssemblies.Length; i++)
            {
                // Matches the referenced name against this library's assembly name,
                // case-insensitively with invariant culture. The first match registers the
                // assembly and returns; an assembly with no such reference is never registered.
                if (string.Compare(referencedAssemblies[i].Name, name, ignoreCase: true, CultureInfo.InvariantCulture) == 0)
                {
                    Type? type = Module1.ExtensionLoaderEntryPointType(assembly);
                    IExtensionApplication? extensionApplication = null;
                    if (type != null)
                    {
                        // Activator.CreateInstance needs a public parameterless constructor on the
                        // entry-point type. With no entry-point type, the holder wraps null and
                        // nothing is initialized.
                        extensionApplication = (IExtensionApplication?)Activator.CreateInstance(type);
                    }

                    extensions_.Add(assembly, new ExtensionApplicationHolder(extensionApplication));
                    return;
                }
            }
        }
    }

    public static void Load1(string fileName, Type extensionHolderType, BeforeLoadHandler? handler)
    {
        // Rejects any holder type that is not an ExtensionApplicationHolder. The type must also
        // have a constructor taking the assembly and the entry-point instance, because that is how
        // it is created below.
        if (!typeof(ExtensionApplicationHolder).IsAssignableFrom(extensionHolderType))
        {
            throw new ArgumentException();
        }
        fileName = Module1.ExtensionLoaderCheckFilePath(fileName);
        Assembly? assembly = null;
        AssemblyName assemblyName = AssemblyName.GetAssemblyName(fileName);
        if (handler != null)
        {
            // The handler sees the assembly name before any load is attempted.
            handler(assemblyName);
        }

        try
        {
            // Loading by full name is tried first; only a FileNotFoundException falls back to
            // loading from the checked path, and any other load error propagates.
            assembly = Assembly.Load(assemblyName.FullName);
        }
        catch (FileNotFoundException)
        {
            assembly = Assembly.LoadFrom(fileName);
        }
        // If the assembly is already registered, no entry-point instance or holder is created.
        if (!extensions_.Contains(assembly))
        {
            Type type = Module1.ExtensionLoaderEntryPointType(assembly);
            object? obj = null;
            if (type != null)
            {
                obj = Activator.CreateInstance(type);
            }

            ExtensionApplicationHolder extensionApplicationHolder = (ExtensionApplicationHolder)Activator.CreateInstance(extensionHolderType, new object[] { assembly, obj });
            extensions_.Add(assembly, extensionApplicationHolder);
        }
    }

    private static Hashtable extensions_;

    private static Hashtable resolved_;

    public delegate void BeforeLoadHandler(AssemblyName name);
}
