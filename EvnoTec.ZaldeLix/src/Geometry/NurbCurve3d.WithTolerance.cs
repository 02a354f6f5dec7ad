using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of NurbCurve3d (NurbCurve3d.cs), forwarded to the native curve.
    public sealed partial class NurbCurve3d
    {
        public unsafe DoubleCollection GetParametersOfC1Discontinuity(Tolerance tol)
        {
            double* pParams = null;
            // The native call allocates pParams. Its count values are copied out before
            // GeFreeArray releases it.
            int count = Module1.GeNurbCurve3dC1Discontinuities(GetUnmanagedObject(), &pParams, (ZcGeTol*)&tol);
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = pParams[i];
            }
            // pParams is freed here, so nothing may read it after this line.
            Module1.GeFreeArray(pParams);
            return new DoubleCollection(values);
        }

        public unsafe DoubleCollection GetParametersOfG1Discontinuity(Tolerance tol)
        {
            double* pParams = null;
            int count = Module1.GeNurbCurve3dG1Discontinuities(GetUnmanagedObject(), &pParams, (ZcGeTol*)&tol);
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = pParams[i];
            }
            Module1.GeFreeArray(pParams);
            return new DoubleCollection(values);
        }

        /// <summary>
        /// The three SetFitData overloads go to separate native setters: one with knots and
        /// periodic, one with end tangents, and one with a degree.
        /// </summary>
        public unsafe void SetFitData(KnotCollection fitKnots, Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent, Tolerance tol, bool periodic)
        {
            Module1.GeNurbCurve3dSetFitDataWithKnots(GetUnmanagedObject(), fitKnots.GetUnmanagedObject(), fitPoints.GetUnmanagedObject(), (ZcGeVector3d*)&startTangent, (ZcGeVector3d*)&endTangent, (ZcGeTol*)&tol, periodic);
        }

        public unsafe void SetFitData(Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent, Tolerance tol)
        {
            Module1.GeNurbCurve3dSetFitData(GetUnmanagedObject(), fitPoints.GetUnmanagedObject(), (ZcGeVector3d*)&startTangent, (ZcGeVector3d*)&endTangent, (ZcGeTol*)&tol);
        }

        public unsafe void SetFitData(int degree, Point3dCollection fitPoints, Tolerance tol)
        {
            // degree is passed unchecked to the native curve.
            Module1.GeNurbCurve3dSetFitDataOfDegree(GetUnmanagedObject(), degree, fitPoints.GetUnmanagedObject(), (ZcGeTol*)&tol);
        }
    }
}
