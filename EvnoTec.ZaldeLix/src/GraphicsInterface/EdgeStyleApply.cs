/*
 * Whether an edge style applies to default edges (0) or to all (1).
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum EdgeStyleApply
    {
        ApplyToDefault = 0,
        ApplyToAll = 1
    }
}
