using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class Xline
    {
        public unsafe Point3d BasePoint
        {
            get
            {
                // Vector3d and Point3d must keep the native layouts for the pointer casts.
                Point3d value = default;
                Module1.XlineGetBasePoint(GetUnmanagedObject(), (ZcGePoint3d*)&value);
                return value;
            }
            set => Interop.Check((int)Module1.XlineSetBasePoint(GetUnmanagedObject(), (ZcGePoint3d*)&value));
        }

        public unsafe Vector3d UnitDir
        {
            get
            {
                Vector3d value = default;
                Module1.XlineGetUnitDir(GetUnmanagedObject(), (ZcGeVector3d*)&value);
                return value;
            }
            // The vector is passed as given; nothing here scales it to unit length.
            set => Interop.Check((int)Module1.XlineSetUnitDir(GetUnmanagedObject(), (ZcGeVector3d*)&value));
        }
    }
}
