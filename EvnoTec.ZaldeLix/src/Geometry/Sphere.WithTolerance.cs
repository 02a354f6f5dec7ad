/*
 * Sphere queries that take a tolerance: each hands the native sphere and the tolerance, passed by
 * address as the native tolerance layout, to a native call.
 */
using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    public sealed partial class Sphere
    {
        /// <summary>
        /// The points where the line meets the surface, within the tolerance.
        /// </summary>
        public unsafe Point3d[] IntersectWith(LinearEntity3d linearEntity, Tolerance tol)
        {
            ZcGePoint3d* pPoints = null;
            // pPoints is passed by address for the native call to fill with the points, and the
            // return value is their count; GeArrays.TakePoints turns the pointer and count into
            // the returned array.
            int count = Module1.GeSphereIntersectWith(GetUnmanagedObject(), linearEntity.GetUnmanagedObject(), &pPoints, (ZcGeTol*)&tol);
            return GeArrays.TakePoints(pPoints, count);
        }

        public unsafe bool IsClosed(Tolerance tol)
        {
            return Module1.GeSphereIsClosed(GetUnmanagedObject(), (ZcGeTol*)&tol);
        }
    }
}
