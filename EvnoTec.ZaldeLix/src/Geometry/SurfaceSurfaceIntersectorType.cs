/*
 * Surface-surface intersection kinds: transverse, tangent and anti-tangent, as 0 to 2.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGe::ssiType")]
    public enum SurfaceSurfaceIntersectorType
    {
        Transverse = 0,
        Tangent = 1,
        AntiTangent = 2
    }
}
