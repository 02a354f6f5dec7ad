using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class BlockReference
    {
        private DynamicBlockReferencePropertyCollection mpDynColl;

        /// <summary>
        /// The tightest extents of the block's geometry in the space given by xform.
        /// </summary>
        public unsafe Extents3d GeometryExtentsBestFit(Matrix3d xform)
        {
            Extents3d extents = new Extents3d();
            Interop.Check((int)Module1.BlockReferenceGeometryExtentsBestFit(GetUnmanagedObject(), (ZcDbExtents*)&extents, (ZcGeMatrix3d*)&xform));
            return extents;
        }
    }
}
