/*
 * Knot parameterization kinds; CustomParameterization is 15, apart from Chord, SqrtChord and
 * Uniform at 0 to 2.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGe::SubentType")]
    public enum KnotParameterizationEnum
    {
        Chord = 0,
        CustomParameterization = 15,
        SqrtChord = 1,
        Uniform = 2
    }
}
