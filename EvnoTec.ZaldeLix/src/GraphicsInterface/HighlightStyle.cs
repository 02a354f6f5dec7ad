/*
 * Highlight styles 0 to 5: None zero, Custom one, then dashed, dim and glow variants.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiHighlightStyle")]
    public enum HighlightStyle
    {
        None = 0,
        Custom = 1,
        DashedAndThicken = 2,
        Dim = 3,
        ThickDim = 4,
        Glow = 5
    }
}
