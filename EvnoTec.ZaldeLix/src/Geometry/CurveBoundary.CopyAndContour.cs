using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The copy and the contour of CurveBoundary (CurveBoundary.cs), over the native boundary.
    public sealed partial class CurveBoundary
    {
        public unsafe object Clone()
        {
            return new CurveBoundary((IntPtr)Module1.GeCurveBoundaryCopy(GetUnmanagedObject()), true);
        }

        /// <summary>
        /// Sets the boundary to the given curves; the flags say whether the boundary deletes the
        /// 3d and the 2d curves when it goes.
        /// </summary>
        private unsafe void Set(int numElements, Entity3d[] curve3ds, Curve2d[] curve2ds, bool deleteCurves3d, bool deleteCurves2d)
        {
            ZcGeEntity3d** pCurves3d = stackalloc ZcGeEntity3d*[numElements + 1];
            ZcGeCurve2d** pCurves2d = stackalloc ZcGeCurve2d*[numElements + 1];
            for (int i = 0; i < numElements; i++)
            {
                pCurves3d[i] = curve3ds == null || curve3ds[i] == null ? null : curve3ds[i].GetUnmanagedObject();
                pCurves2d[i] = curve2ds == null || curve2ds[i] == null ? null : (ZcGeCurve2d*)curve2ds[i].GetUnmanagedObject();
            }
            Module1.GeCurveBoundarySet(GetUnmanagedObject(), numElements, pCurves3d, pCurves2d, deleteCurves3d, deleteCurves2d);
        }
    }
}
