using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of CurveCurveIntersector2d (CurveCurveIntersector2d.cs): the native
    // intersector is set to the two curves, over the given ranges or the curves' own.
    public sealed partial class CurveCurveIntersector2d
    {
        public unsafe void Set(Curve2d curve1, Curve2d curve2, Interval range1, Interval range2, Tolerance tol)
        {
            Module1.GeCurveCurveInt2dSet(GetUnmanagedObject(), (ZcGeCurve2d*)curve1.GetUnmanagedObject(), (ZcGeCurve2d*)curve2.GetUnmanagedObject(), Interval.GetUnmanagedObject(range1), Interval.GetUnmanagedObject(range2), (ZcGeTol*)&tol);
        }

        public unsafe void Set(Curve2d curve1, Curve2d curve2, Tolerance tol)
        {
            Module1.GeCurveCurveInt2dSet(GetUnmanagedObject(), (ZcGeCurve2d*)curve1.GetUnmanagedObject(), (ZcGeCurve2d*)curve2.GetUnmanagedObject(), null, null, (ZcGeTol*)&tol);
        }
    }
}
