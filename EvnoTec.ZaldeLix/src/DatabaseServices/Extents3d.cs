using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// A box given by its lowest and highest corners, as the native engine fills it.
    /// </summary>
    [Wrapper("ZcDbExtents")]
    public struct Extents3d
    {
        internal Point3d m_min;
        internal Point3d m_max;

        /// <summary>
        /// Back to the zero state: both corners at the origin.
        /// </summary>
        internal void init()
        {
            m_min = new Point3d();
            m_max = new Point3d();
        }
    }
}
