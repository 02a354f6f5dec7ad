/*
 * Wraps a native 2d ray as a linear entity, offering only access to the native object and a
 * factory from a handle.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeRay2d")]
    public sealed class Ray2d : LinearEntity2d
    {
        internal unsafe ZcGeRay2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeRay2d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected on a sealed class, so only code in this class, such as Create, can call it.
        /// </summary>
        protected Ray2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Ray2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Ray2d(unmanagedPointer, autoDelete);
        }
    }
}
