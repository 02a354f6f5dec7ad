/*
 * Wraps a native ZcGeCircArc3d as a Curve3d, with a private constructor reached from outside
 * through the static Create factory. Each public method here is an overload that reads
 * Tolerance.Global at call time and forwards to the matching method that takes an explicit
 * tolerance. They cover closest points to a plane, tangents, intersections with planes, lines and
 * arcs, inside tests and projected intersections.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCircArc3d")]
    public sealed partial class CircularArc3d : Curve3d
    {
        internal unsafe ZcGeCircArc3d* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcGeCircArc3d*)this.UnmanagedObject.ToPointer();
        }

        private CircularArc3d(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }

        public static CircularArc3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            // The pointer and autoDelete flag go unchanged into the private constructor, so every
            // call returns a fresh wrapper.
            return new CircularArc3d(unmanagedPointer, autoDelete);
        }

        public Point3d[] ClosestPointToPlane(PlanarEntity plane)
        {
            Tolerance globalTol = Tolerance.Global;

            return ClosestPointToPlane(plane, globalTol);
        }
        public Line3d GetTangent(Point3d pointValue)
        {
            Tolerance globalTol = Tolerance.Global;

            return GetTangent(pointValue, globalTol);
        }
        public Point3d[] IntersectWith(PlanarEntity plane)
        {
            Tolerance globalTol = Tolerance.Global;

            return IntersectWith(plane, globalTol);
        }
        public Point3d[] IntersectWith(LinearEntity3d line)
        {
            Tolerance globalTol = Tolerance.Global;

            return IntersectWith(line, globalTol);
        }
        public Point3d[] IntersectWith(CircularArc3d arc)
        {
            Tolerance globalTol = Tolerance.Global;

            return IntersectWith(arc, globalTol);
        }
        public bool IsInside(Point3d pointValue)
        {
            Tolerance globalTol = Tolerance.Global;

            return IsInside(pointValue, globalTol);
        }
        public Point3d[] ProjectedIntersectWith(
          LinearEntity3d line, Vector3d projectionDirection
        )
        {
            Tolerance globalTol = Tolerance.Global;

            // The projection direction passes through unchanged; only the tolerance is supplied
            // here.
            return ProjectedIntersectWith(line, projectionDirection, globalTol);
        }
    }
}
