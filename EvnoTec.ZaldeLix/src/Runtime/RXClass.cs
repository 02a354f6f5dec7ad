using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// A native runtime class. Knows which managed class wraps each native class, by [Wrapper].
    /// </summary>
    [Wrapper("ZcRxClass")]
    public class RXClass : RXObject
    {
        private static Dictionary<string, Type> s_wrappers;

        protected internal RXClass(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcRxClass* GetUnmanagedObject()
        {
            return (ZcRxClass*)UnmanagedObject.ToPointer();
        }

        /// <summary>The managed class that names nativeClass in its [Wrapper], or null.</summary>
        internal static Type ManagedType(string nativeClass)
        {
            if (s_wrappers == null)
            {
                var map = new Dictionary<string, Type>();
                foreach (Type type in typeof(RXClass).Assembly.GetTypes())
                {
                    var attribute = (WrapperAttribute)Attribute.GetCustomAttribute(type, typeof(WrapperAttribute), false);
                    if (attribute != null && !type.IsAbstract && !map.ContainsKey(attribute.WrappedClass))
                    {
                        map.Add(attribute.WrappedClass, type);
                    }
                }
                s_wrappers = map;
            }
            Type result;
            return nativeClass != null && s_wrappers.TryGetValue(nativeClass, out result) ? result : null;
        }

        protected override void DeleteUnmanagedObject()
        {
            // Native classes belong to the engine's class tree and are never deleted by a wrapper.
        }
    }
}
