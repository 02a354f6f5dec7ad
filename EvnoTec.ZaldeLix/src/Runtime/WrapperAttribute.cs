using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Names the native class that a managed class wraps; RXObject.Create picks the managed class by it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string wrappedClass)
        {
            WrappedClass = wrappedClass;
        }

        public string WrappedClass { get; }
    }
}
