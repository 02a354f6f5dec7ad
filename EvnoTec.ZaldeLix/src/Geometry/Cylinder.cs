/*
 * Wraps a native cylinder surface and adds convenience calls that intersect it with a linear
 * entity or test whether it is closed, each using Tolerance.Global in place of a caller-given
 * tolerance.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeCylinder")]
    public sealed partial class Cylinder : Surface
    {
        internal unsafe ZcGeCylinder* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCylinder*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The constructor is private, so Create is the only way to get an instance.
        /// </summary>
        private Cylinder(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Cylinder Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Cylinder(unmanagedPointer, autoDelete);
        }

        public Point3d[] IntersectWith(LinearEntity3d linearEntity)
        {
            Tolerance tol = Tolerance.Global;
            return this.IntersectWith(linearEntity, tol);
        }

        public bool IsClosed()
        {
            Tolerance tol = Tolerance.Global;
            return this.IsClosed(tol);
        }
    }
}
