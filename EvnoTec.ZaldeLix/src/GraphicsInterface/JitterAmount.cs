/*
 * Jitter levels low, medium and high as 1 to 3; no member is zero.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum JitterAmount
    {
        JitterLow = 1,
        JitterMedium = 2,
        JitterHigh = 3
    }
}
