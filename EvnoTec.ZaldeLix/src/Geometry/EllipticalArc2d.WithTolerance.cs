using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of EllipticalArc2d (EllipticalArc2d.cs), forwarded to the native arc.
    public sealed partial class EllipticalArc2d
    {
        public unsafe bool IsCircular(Tolerance tol)
        {
            // The Tolerance struct is read by address as the native tolerance, so the two must
            // share one layout.
            return Module1.GeEllipticalArc2dIsCircular(GetUnmanagedObject(), (ZcGeTol*)&tol);
        }

        public unsafe Point2d[] IntersectWith(LinearEntity2d line, Tolerance tol)
        {
            ZcGePoint2d* pPoints = null;
            // pPoints starts null and is set by the native call, which returns how many points it
            // holds. TakePoints builds the result from them.
            int count = Module1.GeEllipticalArc2dIntersectWith(GetUnmanagedObject(), line.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsInside(Point2d point, Tolerance tol)
        {
            return Module1.GeEllipticalArc2dIsInside(GetUnmanagedObject(), (ZcGePoint2d*)&point, (ZcGeTol*)&tol);
        }
    }
}
