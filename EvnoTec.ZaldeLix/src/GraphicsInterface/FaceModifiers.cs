/*
 * Face modifier bits: opacity 0x1 and specular 0x2; None is zero.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum FaceModifiers
    {
        None = 0x0,
        Opacity = 0x1,
        Specular = 0x2
    }
}
