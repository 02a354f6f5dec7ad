using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public abstract partial class Entity
    {
        /// <summary>
        /// The box the entity's geometry fills, as the native entity computes it.
        /// </summary>
        public unsafe Extents3d GeomExtents
        {
            get
            {
                Extents3d extents = new Extents3d();
                Interop.Check((int)Module1.EntityGetGeomExtents(GetUnmanagedObject(), (ZcDbExtents*)&extents));
                return extents;
            }
        }
    }
}
