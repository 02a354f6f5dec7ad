/*
 * Display bits for backgrounds, lighting, materials and textures; None is zero.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DisplaySettings
    {
        None = 0x0,
        Backgrounds = 0x1,
        Lighting = 0x2,
        Materials = 0x4,
        Textures = 0x8
    }
}
