/*
 * Lighting quality: none, per face or per vertex, numbered 0 to 2.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum LightingQuality
    {
        NoLighting = 0,
        PerFaceLighting = 1,
        PerVertexLighting = 2
    }
}
