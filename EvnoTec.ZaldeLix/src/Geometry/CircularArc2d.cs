/*
 * Wraps a native ZcGeCircArc2d as a Curve2d. The constructor is private, so outside code gets
 * instances through the static Create factory. The tangent, intersection and inside tests here are
 * overloads that fill in the tolerance argument.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCircArc2d")]
    public sealed partial class CircularArc2d : Curve2d
    {
        internal unsafe ZcGeCircArc2d* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcGeCircArc2d*)this.UnmanagedObject.ToPointer();
        }

        private CircularArc2d(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }

        public static CircularArc2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CircularArc2d(unmanagedPointer, autoDelete);
        }

        public Line2d GetTangent(Point2d point)
        {
            // Tolerance.Global is read on every call rather than once, so a change to the global
            // tolerance affects each later call of these overloads.
            Tolerance globalTol = Tolerance.Global;

            return GetTangent(point, globalTol);
        }
        public Point2d[] IntersectWith(LinearEntity2d line)
        {
            Tolerance globalTol = Tolerance.Global;

            return IntersectWith(line, globalTol);
        }
        public Point2d[] IntersectWith(CircularArc2d arc)
        {
            Tolerance globalTol = Tolerance.Global;

            return IntersectWith(arc, globalTol);
        }
        public bool IsInside(Point2d point)
        {
            Tolerance globalTol = Tolerance.Global;

            return IsInside(point, globalTol);
        }
    }
}
