/*
 * Plain result holder with public fields and no behavior. It pairs an array of ProfileCurve2d
 * objects with a Matrix3d.
 */
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.Runtime;

public class PointCloudExtractResult
{
    public ProfileCurve2d[] Curves;

    public Matrix3d transform;
}
