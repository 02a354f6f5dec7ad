/*
 * Edge modifier bits combined with OR; None is zero and each other member is one bit.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum EdgeModifiers
    {
        None = 0x0,
        Overhang = 0x1,
        Jitter = 0x2,
        Width = 0x4,
        Color = 0x8,
        HaloGap = 0x10,
        AlwaysOnTop = 0x40,
        Opacity = 0x80
    }
}
