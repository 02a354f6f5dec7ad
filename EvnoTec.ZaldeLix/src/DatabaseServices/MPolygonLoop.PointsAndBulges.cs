/*
 * Models a polygon loop as a BulgeVertexCollection; the internal constructor builds it from native
 * 2D point and double arrays, which it passes on to the base.
 */
using System.Reflection;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    #pragma warning disable 1591

    
    [System.Reflection.DefaultMember("Item")]
	public sealed class MPolygonLoop : BulgeVertexCollection
	{
		public MPolygonLoop()
		{
		}

		unsafe internal MPolygonLoop(ZcGePoint2dArray* verts, ZcGeDoubleArray* bulges)
			: base(verts, bulges)
		{
		}
	}
}
