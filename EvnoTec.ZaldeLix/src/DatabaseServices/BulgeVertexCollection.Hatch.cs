using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class BulgeVertexCollection
    {
        /// <summary>
        /// The vertices of a hatch loop's native point and bulge arrays.
        /// </summary>
        internal unsafe BulgeVertexCollection(bs* verts, el* bulges) : this((ZcGePoint2dArray*)verts, (ZcGeDoubleArray*)bulges)
        {
        }
    }
}
