using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of EllipticalArc3d (EllipticalArc3d.cs), forwarded to the native arc.
    public sealed partial class EllipticalArc3d
    {
        /// <summary>
        /// Struct arguments are passed by address and cast to the native types, so each pair must
        /// share one layout.
        /// </summary>
        public unsafe Point3d[] ClosestPointToPlane(PlanarEntity plane, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeEllipticalArc3dClosestPointToPlane(GetUnmanagedObject(), plane.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            // The plane and line intersections go to separate native functions, although both
            // overloads are named IntersectWith.
            int count = Module1.GeEllipticalArc3dIntersectWithPlane(GetUnmanagedObject(), plane.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            int count = Module1.GeEllipticalArc3dIntersectWithLine(GetUnmanagedObject(), line.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsInside(Point3d pointValue, Tolerance tol)
        {
            return Module1.GeEllipticalArc3dIsInside(GetUnmanagedObject(), (ZcGePoint3d*)&pointValue, (ZcGeTol*)&tol);
        }

        public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            // The projection direction goes by address, ahead of the output pointer and the
            // tolerance.
            int count = Module1.GeEllipticalArc3dProjectedIntersectWith(GetUnmanagedObject(), line.GetUnmanagedObject(), (ZcGeVector3d*)&projectionDirection, &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsCircular(Tolerance tol)
        {
            return Module1.GeEllipticalArc3dIsCircular(GetUnmanagedObject(), (ZcGeTol*)&tol);
        }
    }
}
