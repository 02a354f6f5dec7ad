using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Base of the managed wrappers of native runtime objects.
    /// </summary>
    [Wrapper("ZcRxObject")]
    public abstract class RXObject : DisposableWrapper
    {
        protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        protected RXObject()
        {
        }

        internal unsafe ZcRxObject* GetUnmanagedObject()
        {
            return (ZcRxObject*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Wraps a native object in the managed class whose [Wrapper] names its native class, or the
        /// nearest native base class that has one. Null for a null pointer or a class nobody wraps.
        /// </summary>
        public static unsafe RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
            {
                return null;
            }
            for (ZcRxClass* cls = ZcRxObject.isA((ZcRxObject*)unmanagedPointer.ToPointer()); cls != null; cls = ZcRxClass.myParent(cls))
            {
                char* name = ZcRxClass.name(cls);
                Type type = RXClass.ManagedType(name == null ? null : new string(name));
                if (type != null)
                {
                    return (RXObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { unmanagedPointer, autoDelete }, null);
                }
            }
            return null;
        }

        /// <summary>
        /// For a class derived outside this assembly and made with no native object: makes the
        /// native object of its wrapped class that calls back into this one, owned by the wrapper.
        /// </summary>
        protected unsafe void InitUnmanagedObject()
        {
            if (UnmanagedObject != IntPtr.Zero)
            {
                return;
            }
            WrapperAttribute wrapper = null;
            for (Type type = GetType(); type != null && wrapper == null; type = type.BaseType)
            {
                wrapper = (WrapperAttribute)Attribute.GetCustomAttribute(type, typeof(WrapperAttribute), false);
            }
            fixed (char* nativeClass = wrapper?.WrappedClass)
            {
                Attach((IntPtr)Module1.CreateManagedObjectPeer(nativeClass, System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak))), true);
            }
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            ZcRxObject.delete((ZcRxObject*)UnmanagedObject.ToPointer());
        }
    }
}
