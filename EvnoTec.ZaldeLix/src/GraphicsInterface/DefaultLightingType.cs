/*
 * Default lighting as one (0) or two (1) distant lights.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DefaultLightingType
    {
        OneDistantLight = 0,
        TwoDistantLights = 1
    }
}
