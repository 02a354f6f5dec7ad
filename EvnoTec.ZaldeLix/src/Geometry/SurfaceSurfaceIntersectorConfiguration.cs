/*
 * Surface-surface intersection configuration, from Unknown (0) through Coincident (3).
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGe::ssiConfig")]
    public enum SurfaceSurfaceIntersectorConfiguration
    {
        Unknown = 0,
        Out = 1,
        In = 2,
        Coincident = 3
    }
}
