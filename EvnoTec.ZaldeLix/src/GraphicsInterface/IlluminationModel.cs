/*
 * Illumination shader models: Blinn (0) or metal (1).
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum IlluminationModel
    {
        BlinnShader = 0,
        MetalShader = 1
    }
}
