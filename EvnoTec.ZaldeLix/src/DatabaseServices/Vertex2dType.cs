/*
 * Kinds of 2D vertex, numbered 0 to 3, with SimpleVertex as zero.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDb::Vertex2dType")]
    public enum Vertex2dType
    {
        SimpleVertex = 0,
        SplineControlVertex = 1,
        SplineFitVertex = 2,
        CurveFitVertex = 3
    }
}
