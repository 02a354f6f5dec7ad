/*
 * Filter types box, triangle, Gauss, Mitchell and Lanczos, numbered 0 to 4.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum Filter
    {
        Box = 0,
        Triangle = 1,
        Gauss = 2,
        Mitchell = 3,
        Lanczos = 4
    }
}
