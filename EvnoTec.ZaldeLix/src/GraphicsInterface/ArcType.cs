/*
 * Arc kinds: simple 0, sector 1, chord 2, declared in reverse.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiArcType")]
    public enum ArcType
    {
        ArcChord = 2,
        ArcSector = 1,
        ArcSimple = 0
    }
}
