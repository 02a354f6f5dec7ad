/*
 * Managed wrapper for a native 2D clip boundary. Create is the only route from outside the class,
 * since the constructor is private.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeClipBoundary2d")]
    public sealed class ClipBoundary2d : Entity2d
    {
        internal unsafe ZcGeClipBoundary2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeClipBoundary2d*)this.UnmanagedObject.ToPointer();
        }

        private ClipBoundary2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Passes the native pointer and autoDelete flag straight through.
        /// </summary>
        public static ClipBoundary2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ClipBoundary2d(unmanagedPointer, autoDelete);
        }
    }
}
