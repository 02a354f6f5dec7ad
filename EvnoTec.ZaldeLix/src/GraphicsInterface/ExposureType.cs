/*
 * Exposure control: automatic (0) or logarithmic (1).
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum ExposureType
    {
        Automatic = 0,
        Logarithmic = 1
    }
}
