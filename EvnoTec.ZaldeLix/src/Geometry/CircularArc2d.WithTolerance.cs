using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of CircularArc2d (CircularArc2d.cs), forwarded to the native arc.
    public sealed partial class CircularArc2d
    {
        public unsafe Line2d GetTangent(Point2d point, Tolerance tol)
        {
            // The tangent wrapper is created with true, so it owns the new native line.
            return (Line2d)GeometryWrappers.Create((IntPtr)Module1.GeCircularArc2dGetTangent(GetUnmanagedObject(), (ZcGePoint2d*)&point, (ZcGeTol*)&tol), true);
        }

        public unsafe Point2d[] IntersectWith(LinearEntity2d line, Tolerance tol)
        {
            // pPoints starts null and stays null if the native call writes none. The returned
            // count tells TakePoints how many points there are.
            ZcGePoint2d* pPoints = null;
            int count = Module1.GeCircularArc2dIntersectWith(GetUnmanagedObject(), line.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsInside(Point2d point, Tolerance tol)
        {
            // The tolerance is passed by address, so Tolerance must keep the native tolerance
            // layout.
            return Module1.GeCircularArc2dIsInside(GetUnmanagedObject(), (ZcGePoint2d*)&point, (ZcGeTol*)&tol);
        }

        public unsafe Point2d[] IntersectWith(CircularArc2d arc, Tolerance tol)
        {
            ZcGePoint2d* pPoints = null;
            int count = Module1.GeCircularArc2dIntersectWithArc(GetUnmanagedObject(), arc.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }
    }
}
