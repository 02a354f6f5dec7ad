/*
 * Fill settings FillAlways 1 and FillNever 2; no member is zero.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiFillType")]
    public enum FillType
    {
        FillAlways = 1,
        FillNever = 2
    }
}
