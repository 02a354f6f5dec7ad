/*
 * Wraps a native 3d position as a point entity, offering only access to the native object and a
 * factory from a handle.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGePosition3d")]
    public sealed class Position3d : PointEntity3d
    {
        internal unsafe ZcGePosition3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePosition3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private, so Create is the only way to build one; handle and autoDelete go to the base
        /// unchanged.
        /// </summary>
        private Position3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Position3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Position3d(unmanagedPointer, autoDelete);
        }
    }
}
