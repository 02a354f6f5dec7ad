using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of CurveCurveIntersector3d (CurveCurveIntersector3d.cs): the native
    // intersector is set to the two curves, over the given ranges or the curves' own.
    public sealed partial class CurveCurveIntersector3d
    {
        public unsafe void Set(Curve3d curve1, Curve3d curve2, Interval range1, Interval range2, Vector3d planeNormal, Tolerance tol)
        {
            Module1.GeCurveCurveInt3dSet(GetUnmanagedObject(), (ZcGeCurve3d*)curve1.GetUnmanagedObject(), (ZcGeCurve3d*)curve2.GetUnmanagedObject(), Interval.GetUnmanagedObject(range1), Interval.GetUnmanagedObject(range2), (ZcGeVector3d*)&planeNormal, (ZcGeTol*)&tol);
        }

        public unsafe void Set(Curve3d curve1, Curve3d curve2, Vector3d planeNormal, Tolerance tol)
        {
            Module1.GeCurveCurveInt3dSet(GetUnmanagedObject(), (ZcGeCurve3d*)curve1.GetUnmanagedObject(), (ZcGeCurve3d*)curve2.GetUnmanagedObject(), null, null, (ZcGeVector3d*)&planeNormal, (ZcGeTol*)&tol);
        }
    }
}
