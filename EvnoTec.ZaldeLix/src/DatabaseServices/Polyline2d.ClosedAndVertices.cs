/*
 * Reads and sets whether a 2d polyline is closed, and enumerates its vertex ids through a native
 * iterator.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class Polyline2d
    {
        public unsafe bool Closed
        {
            get => Module1.Polyline2dGetClosed(GetUnmanagedObject());
            // Setting passes the native status to Interop.Check.
            set => Interop.Check((int)Module1.Polyline2dSetClosed(GetUnmanagedObject(), value));
        }

        /// <summary>
        /// The ids of the vertices, through a new native vertex iterator.
        /// </summary>
        public unsafe System.Collections.IEnumerator GetEnumerator()
        {
            // true hands ownership of the new native iterator to the ObjectIterator.
            return new ObjectIterator((IntPtr)UnsafeNativeMethods.ZcPolyline2d.CreateVertexIterator(GetUnmanagedObject()), true);
        }
    }
}
