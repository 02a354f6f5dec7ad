/*
 * Abstract base for 2D point entity wrappers. Its internal constructor keeps subclasses inside
 * this assembly.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGePointEnt2d")]
    public abstract class PointEntity2d : Entity2d
    {
        /// <summary>
        /// Typed view of the base class's handle for native point entity calls.
        /// </summary>
        internal unsafe ZcGePointEnt2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePointEnt2d*)this.UnmanagedObject.ToPointer();
        }

        internal PointEntity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
