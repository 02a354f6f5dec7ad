/*
 * Wraps a native ZcDbObjectContextManager. Instances are created only inside the assembly around
 * an existing pointer, and GetUnmanagedObject hands that pointer to internal code, or null when
 * the DisposableWrapper comparison treats the wrapper as null.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbObjectContextManager")]
    public class ObjectContextManager : RXObject
    {
        internal ObjectContextManager(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base (unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcDbObjectContextManager* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbObjectContextManager*) this.UnmanagedObject.ToPointer();
        }
    }
}
