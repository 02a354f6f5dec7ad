/*
 * A BulgeVertex list that adds nothing beyond BulgeVertexCollection and cannot be subclassed.
 */
using System.Reflection;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [DefaultMember("Item")]
    public sealed class MPolygonLoop : BulgeVertexCollection
    {
        public MPolygonLoop()
        {
        }
    }
}
