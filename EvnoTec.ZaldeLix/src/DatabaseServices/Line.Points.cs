using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class Line
    {
        public unsafe Point3d StartPoint
        {
            get
            {
                // The native call writes into this local, so Point3d must keep the native point
                // layout for the pointer cast.
                Point3d value = default;
                Module1.LineGetStartPoint(GetUnmanagedObject(), (ZcGePoint3d*)&value);
                return value;
            }
            // The setter passes the address of its own copy of the value and hands the native
            // status to Interop.Check.
            set => Interop.Check((int)Module1.LineSetStartPoint(GetUnmanagedObject(), (ZcGePoint3d*)&value));
        }

        public unsafe Point3d EndPoint
        {
            get
            {
                Point3d value = default;
                Module1.LineGetEndPoint(GetUnmanagedObject(), (ZcGePoint3d*)&value);
                return value;
            }
            set => Interop.Check((int)Module1.LineSetEndPoint(GetUnmanagedObject(), (ZcGePoint3d*)&value));
        }
    }
}
