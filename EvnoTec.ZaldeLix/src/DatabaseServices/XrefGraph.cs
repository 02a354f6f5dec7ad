/*
 * Wraps a native ZcDbXrefGraph as a Graph subclass. Its GetUnmanagedObject reinterprets the same
 * handle Graph holds as a ZcDbXrefGraph pointer, or returns null when the wrapper compares equal
 * to null.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbXrefGraph")]
    public class XrefGraph : Graph
    {
        internal unsafe ZcDbXrefGraph* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbXrefGraph*) this.UnmanagedObject.ToPointer();
        }

        internal XrefGraph(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
