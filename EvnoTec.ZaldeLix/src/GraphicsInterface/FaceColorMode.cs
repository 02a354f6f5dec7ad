/*
 * Face color modes 0 to 5, from none through tint and desaturate.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum FaceColorMode
    {
        None = 0,
        ObjectColor = 1,
        BackgroundColor = 2,
        Mono = 3,
        Tint = 4,
        Desaturate = 5
    }
}
