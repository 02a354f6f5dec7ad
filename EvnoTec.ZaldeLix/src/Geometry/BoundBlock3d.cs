/*
 * Managed wrapper for a native 3D bounding block. Create is the public factory, and the internal
 * constructor is open to the rest of this assembly.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeBoundBlock3d")]
    public sealed class BoundBlock3d : Entity3d
    {
        internal unsafe ZcGeBoundBlock3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeBoundBlock3d*)this.UnmanagedObject.ToPointer();
        }

        internal BoundBlock3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Adds no checks of its own before the base constructor receives the pointer and flag.
        /// </summary>
        public static BoundBlock3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new BoundBlock3d(unmanagedPointer, autoDelete);
        }
    }
}
