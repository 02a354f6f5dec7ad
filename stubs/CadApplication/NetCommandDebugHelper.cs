// Stand-in for the CAD host's application layer (not part of this project): the .NET commands of
// the loaded assemblies (methods marked [CommandMethod]), listed and run by name, as the host
// does once an assembly is loaded (NETLOAD, here Assembly.LoadFrom).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.ApplicationServices
{
    public static class NetCommandDebugHelper
    {
        /// <summary>One instance of a command class serves all its commands.</summary>
        private static readonly Dictionary<Type, object> s_Instances = new Dictionary<Type, object>();

        public static List<string> GetCustomCmdNames()
        {
            return Commands().Select(c => c.Key).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Runs the command of that name (any case); nothing when none is loaded.</summary>
        public static void Execute(string name)
        {
            foreach (var cmd in Commands())
            {
                if (!string.Equals(cmd.Key, name, StringComparison.OrdinalIgnoreCase))
                    continue;
                MethodInfo method = cmd.Value;
                object target = null;
                if (!method.IsStatic && !s_Instances.TryGetValue(method.DeclaringType, out target))
                    s_Instances[method.DeclaringType] = target = Activator.CreateInstance(method.DeclaringType);
                method.Invoke(target, null);
                return;
            }
        }

        private static IEnumerable<KeyValuePair<string, MethodInfo>> Commands()
        {
            string api = typeof(CommandMethodAttribute).Assembly.GetName().Name;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!asm.GetReferencedAssemblies().Any(r => r.Name == api))
                    continue;
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types)
                {
                    MethodInfo[] methods;
                    try { methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static); }
                    catch (System.Exception) { continue; }
                    foreach (MethodInfo method in methods)
                        foreach (CommandMethodAttribute attr in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                            yield return new KeyValuePair<string, MethodInfo>(attr.GlobalName, method);
                }
            }
        }
    }
}
