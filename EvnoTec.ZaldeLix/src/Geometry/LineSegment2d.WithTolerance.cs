namespace EvnoTec.ZaldeLix.Geometry
{
    public sealed partial class LineSegment2d
    {
        public unsafe double GetSegmentLength(double fromParameter, double toParameter, Tolerance tolerance)
        {
            // The tolerance is read by address, so it must have the native tolerance layout.
            return Module1.GeLineSeg2dLength(GetUnmanagedObject(), fromParameter, toParameter, (ZcGeTol*)&tolerance);
        }
    }
}
