/*
 * Edge visibility bits for visible, silhouette, obscured and intersection edges; None is zero.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum EdgeVisibilityModes
    {
        None = 0x0,
        Visible = 0x1,
        Silhouette = 0x2,
        Obscured = 0x4,
        Intersection = 0x8
    }
}
