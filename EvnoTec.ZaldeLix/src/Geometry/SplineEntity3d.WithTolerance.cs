namespace EvnoTec.ZaldeLix.Geometry
{
    public abstract partial class SplineEntity3d
    {
        public unsafe int GetContinuityAtKnot(int index, Tolerance tol)
        {
            // index gets no managed check and goes to the native spline as given.
            return Module1.GeSplineEnt3dContinuityAtKnot(GetUnmanagedObject(), index, (ZcGeTol*)&tol);
        }
    }
}
