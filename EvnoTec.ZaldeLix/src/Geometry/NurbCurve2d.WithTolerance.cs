using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The tolerance overloads of NurbCurve2d (NurbCurve2d.cs), forwarded to the native curve.
    public sealed partial class NurbCurve2d
    {
        public unsafe DoubleCollection GetParametersOfC1Discontinuity(Tolerance tol)
        {
            double* pParams = null;
            // The native call allocates pParams. Its count values are copied out before
            // GeFreeArray releases it.
            int count = Module1.GeNurbCurve2dC1Discontinuities(GetUnmanagedObject(), &pParams, (ZcGeTol*)&tol);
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
            int count = Module1.GeNurbCurve2dG1Discontinuities(GetUnmanagedObject(), &pParams, (ZcGeTol*)&tol);
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = pParams[i];
            }
            Module1.GeFreeArray(pParams);
            return new DoubleCollection(values);
        }

        public unsafe void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent, Tolerance tol)
        {
            // fitPoints goes across as its native array and must not be null.
            Module1.GeNurbCurve2dSetFitData(GetUnmanagedObject(), fitPoints.GetUnmanagedObject(), (ZcGeVector2d*)&startTangent, (ZcGeVector2d*)&endTangent, (ZcGeTol*)&tol);
        }
    }
}
