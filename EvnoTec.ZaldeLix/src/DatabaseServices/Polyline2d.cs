/*
 * Holds two wrappers: Vertex2d over a native ZcDb2dVertex and Polyline2d over a native
 * ZcDb2dPolyline, each with a typed pointer accessor and a base-forwarding constructor. Polyline2d
 * also declares IEnumerable and offers MakeClosed and MakeOpen, which only assign the Closed
 * property.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDb2dVertex")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Vertex2d>))]
    public class Vertex2d : Vertex
    {
        internal unsafe ZcDb2dVertex* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDb2dVertex*)this.UnmanagedObject.ToPointer();
        }

        protected internal Vertex2d(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

    }

    [Wrapper("ZcDb2dPolyline")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Polyline2d>))]
    public partial class Polyline2d : Curve, System.Collections.IEnumerable
    {
        internal unsafe ZcDb2dPolyline* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDb2dPolyline*)this.UnmanagedObject.ToPointer();
        }

        protected internal Polyline2d(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        public void MakeClosed()
        {
            // This is the same as setting Closed directly. MakeOpen below does the same with
            // false, so both go through whatever the Closed setter does.
            Closed = true;
        }
        public void MakeOpen()
        {
            Closed = false;
        }
    }
}
