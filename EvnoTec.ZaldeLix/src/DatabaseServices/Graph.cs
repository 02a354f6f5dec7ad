/*
 * Base wrapper for native ZcDbGraph objects; ObjectIdGraph and XrefGraph derive from it, and each
 * reinterprets the same UnmanagedObject handle as its own native type.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcDbGraph")]
    public partial class Graph : DisposableWrapper
    {
        internal unsafe ZcDbGraph* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbGraph*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected internal, so derived graph wrappers and code in this assembly can wrap an
        /// existing native pointer.
        /// </summary>
        protected internal Graph(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base (unmanagedPointer, autoDelete)
        {
        }
    }
}
