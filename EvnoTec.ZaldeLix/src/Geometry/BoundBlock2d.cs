/*
 * Managed wrapper for a native 2D bounding block. Its only constructor is private, so no code
 * outside this class can build one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeBoundBlock2d")]
    public sealed class BoundBlock2d : Entity2d
    {
        internal unsafe ZcGeBoundBlock2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeBoundBlock2d*)this.UnmanagedObject.ToPointer();
        }

        private BoundBlock2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
