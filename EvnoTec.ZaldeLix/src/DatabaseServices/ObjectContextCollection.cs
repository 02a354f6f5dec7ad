/*
 * Abstract wrapper over a native ZcDbObjectContextCollection that also makes it enumerable;
 * ImpObjectContextCollection is the concrete type the assembly creates.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbObjectContextCollection")]
    public abstract partial class ObjectContextCollection : RXObject, IEnumerable
    {
        internal ObjectContextCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base (unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbObjectContextCollection* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbObjectContextCollection*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Non-generic enumeration goes from IEnumerable.GetEnumerator to this virtual method and
        /// then to the class's GetEnumerator, so a subclass can change what non-generic enumeration
        /// yields by overriding here.
        /// </summary>
        public virtual IEnumerator IEnumerable_GetEnumerator() =>
            this.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            this.IEnumerable_GetEnumerator();
    }
}
