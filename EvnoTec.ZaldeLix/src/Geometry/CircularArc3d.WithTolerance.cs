using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of CircularArc3d (CircularArc3d.cs), forwarded to the native arc.
    public sealed partial class CircularArc3d
    {
        public unsafe Point3d[] ClosestPointToPlane(PlanarEntity plane, Tolerance tol)
        {
            // The native call sets pPoints and returns the point count, which TakePoints uses to
            // build the array. pPoints stays null if none are written.
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeCircularArc3dClosestPointToPlane(GetUnmanagedObject(), plane.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeCircularArc3dIntersectWithPlane(GetUnmanagedObject(), plane.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeCircularArc3dIntersectWithLine(GetUnmanagedObject(), line.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsInside(Point3d pointValue, Tolerance tol)
        {
            // The point and the tolerance are passed by address, so both must keep their native
            // layouts.
            return Module1.GeCircularArc3dIsInside(GetUnmanagedObject(), (ZcGePoint3d*)&pointValue, (ZcGeTol*)&tol);
        }

        public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tol)
        {
            // The projection direction is passed by address, ahead of the result pointer, in the
            // order the native call takes them.
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeCircularArc3dProjectedIntersectWith(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeVector3d*)&projectionDirection, &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe Line3d GetTangent(Point3d pointValue, Tolerance tol)
        {
            // Unlike the 2d arc, the tangent is wrapped through Entity3d.Create. It is created
            // with true, so the wrapper owns the new native line.
            return (Line3d)Entity3d.Create((IntPtr)Module1.GeCircularArc3dGetTangent(GetUnmanagedObject(), (ZcGePoint3d*)&pointValue, (ZcGeTol*)&tol), true);
        }

        public unsafe Point3d[] IntersectWith(CircularArc3d arc, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeCircularArc3dIntersectWithArc(GetUnmanagedObject(), arc.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }
    }
}
