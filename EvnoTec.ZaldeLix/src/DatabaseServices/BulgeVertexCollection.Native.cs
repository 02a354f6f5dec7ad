using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class BulgeVertexCollection
    {
        /// <summary>
        /// The vertices of native point and bulge arrays of the same length, copied.
        /// </summary>
        internal unsafe BulgeVertexCollection(ZcGePoint2dArray* verts, ZcGeDoubleArray* bulges)
        {
            int count = Module1.Point2dArrayLength(verts);
            for (int i = 0; i < count; i++)
            {
                base.InnerList.Add(new BulgeVertex(*(Point2d*)Module1.Point2dArrayAt(verts, i), Module1.DoubleArrayAt(bulges, i)));
            }
        }
    }
}
