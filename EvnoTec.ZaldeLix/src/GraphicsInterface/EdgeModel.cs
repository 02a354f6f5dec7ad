/*
 * Edge display models: none, isolines or facet edges, numbered 0 to 2.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum EdgeModel
    {
        NoEdges = 0,
        Isolines = 1,
        FacetEdges = 2
    }
}
