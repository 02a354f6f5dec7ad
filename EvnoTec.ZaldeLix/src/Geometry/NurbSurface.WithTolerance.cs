namespace EvnoTec.ZaldeLix.Geometry
{
  public sealed partial class NurbSurface
  {
    /// <summary>
    /// Defines the surface from its degrees, properties, control points, weights and knots.
    /// </summary>
    public unsafe void Set(int degreeU, int degreeV, int propsInU, int propsInV, int numControlPointsInU, int numControlPointsInV, Point3dCollection controlPoints, DoubleCollection weights, KnotCollection knotsInU, KnotCollection knotsInV, Tolerance tol)
    {
      // A null weights becomes an empty array. Pinning an empty array yields a null pointer, and 0
      // is passed as the count.
      double[] weightValues = weights == null ? new double[0] : weights.GetInternalArray();
      fixed (double* pWeights = weightValues)
      {
        // The weights stay pinned only inside the fixed block, so the native call must not keep
        // pWeights.
        Module1.GeNurbSurfaceSet(GetUnmanagedObject(), degreeU, degreeV, propsInU, propsInV, numControlPointsInU, numControlPointsInV, controlPoints.GetUnmanagedObject(), pWeights, weights == null ? 0 : weights.Count, knotsInU.GetUnmanagedObject(), knotsInV.GetUnmanagedObject(), (ZcGeTol*)&tol);
      }
    }
  }
}
