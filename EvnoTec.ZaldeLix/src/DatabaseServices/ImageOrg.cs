/*
 * Integer-backed image organizations numbered consecutively from Bitonal at zero, so RGB is 8.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum ImageOrg : int
    {
        Bitonal = 0,
        Palette,
        Gray,
        RGBA,
        BGRA,
        ARGB,
        ABGR,
        BGR,
        RGB,
    }
}
