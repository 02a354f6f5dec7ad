namespace EvnoTec.ZaldeLix.Geometry
{
    /// <summary>
    /// Copies the point arrays the native geometry library hands out into managed arrays, and frees
    /// the native array.
    /// </summary>
    internal static unsafe class GeArrays
    {
        internal static Point3d[] TakePoints(ZcGePoint3d* pPoints, int count)
        {
            Point3d[] result = new Point3d[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = ((Point3d*)pPoints)[i];
            }
            Module1.GeFreeArray(pPoints);
            return result;
        }

        internal static Point2d[] TakePoints(ZcGePoint2d* pPoints, int count)
        {
            Point2d[] result = new Point2d[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = ((Point2d*)pPoints)[i];
            }
            Module1.GeFreeArray(pPoints);
            return result;
        }
    }
}
