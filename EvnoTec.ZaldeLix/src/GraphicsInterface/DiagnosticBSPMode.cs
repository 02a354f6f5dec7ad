/*
 * Diagnostic BSP display mode: Depth (0) or Size (1).
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DiagnosticBSPMode
    {
        Depth = 0,
        Size = 1
    }
}
