/*
 * Pixel layouts 0 to 8: bitonal, palette and gray, then channel orders with or without alpha.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum ImageOrg
    {
        Bitonal = 0,
        Palette = 1,
        Gray = 2,
        RGBA = 3,
        BGRA = 4,
        ARGB = 5,
        ABGR = 6,
        BGR = 7,
        RGB = 8
    }
}
