/*
 * Wraps a native ZcDbPolyline as a Curve. It adds nothing beyond a typed pointer accessor, which
 * reinterprets the inherited UnmanagedObject handle, and a constructor that passes the pointer and
 * autoDelete flag to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbPolyline")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Polyline>))]
    public class Polyline : Curve
    {
        internal unsafe ZcDbPolyline* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbPolyline*)this.UnmanagedObject.ToPointer();
        }

        protected internal Polyline(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
