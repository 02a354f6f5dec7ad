/*
 * Diagnostic grid modes Object, World and Camera, numbered 0 to 2.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DiagnosticGridMode
    {
        Object = 0,
        World = 1,
        Camera = 2
    }
}
