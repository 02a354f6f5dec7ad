/*
 * Abstract base for 3d point entities that wrap native objects, giving subclasses typed access to
 * the native pointer.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGePointEnt3d")]
    public abstract class PointEntity3d : Entity3d
    {
        internal unsafe ZcGePointEnt3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePointEnt3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal, so only types in this assembly can derive from it.
        /// </summary>
        internal PointEntity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
