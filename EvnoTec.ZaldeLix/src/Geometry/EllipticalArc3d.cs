/*
 * Wraps a native 3d elliptical arc and adds overloads for plane and line intersection, projected
 * intersection, closest points to a plane, and the circular and inside tests. Each one reads
 * Tolerance.Global and passes it to the overload that takes an explicit tolerance.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeEllipArc3d")]
    public sealed partial class EllipticalArc3d : Curve3d
    {
        internal unsafe ZcGeEllipArc3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeEllipArc3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private protected, so only derived types in this assembly can call it; other code uses
        /// Create.
        /// </summary>
        private protected EllipticalArc3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public Point3d[] ClosestPointToPlane(PlanarEntity plane)
        {
            Tolerance tol = Tolerance.Global;
            return this.ClosestPointToPlane(plane, tol);
        }

        public static EllipticalArc3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new EllipticalArc3d(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// The two IntersectWith overloads differ only in the argument type, plane or line, which
        /// the compiler picks.
        /// </summary>
        public Point3d[] IntersectWith(PlanarEntity plane)
        {
            Tolerance tol = Tolerance.Global;
            return this.IntersectWith(plane, tol);
        }

        public Point3d[] IntersectWith(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            return this.IntersectWith(line, tol);
        }

        public bool IsCircular()
        {
            Tolerance tol = Tolerance.Global;
            return this.IsCircular(tol);
        }

        public bool IsInside(Point3d pointValue)
        {
            Tolerance tol = Tolerance.Global;
            return this.IsInside(pointValue, tol);
        }

        public Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection)
        {
            Tolerance tol = Tolerance.Global;
            return this.ProjectedIntersectWith(line, projectionDirection, tol);
        }
    }
}
