/*
 * Diagnostic photon mode: Density (0) or Irradiance (1).
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DiagnosticPhotonMode
    {
        Density = 0,
        Irradiance = 1
    }
}
