/*
 * Diagnostic modes 0 to 4; Off is zero and the default.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DiagnosticMode
    {
        Off = 0,
        Grid = 1,
        Photon = 2,
        Samples = 3,
        BSP = 4
    }
}
