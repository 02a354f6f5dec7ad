/*
 * Attenuation kinds none, inverse linear and inverse square, numbered 0 to 2.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum AttenuationType
    {
        None = 0,
        InverseLinear = 1,
        InverseSquare = 2
    }
}
