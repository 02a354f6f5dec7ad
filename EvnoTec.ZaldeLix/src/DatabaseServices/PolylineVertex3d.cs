/*
 * Wraps a native 3D polyline vertex as a managed Vertex. GetUnmanagedObject gives the native
 * vertex type, and construction forwards the pointer and autoDelete flag to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDb3dPolylineVertex")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PolylineVertex3d>))]
  public class PolylineVertex3d : Vertex
  {
    /// <summary>
    /// A null pointer is returned when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDb3dPolylineVertex* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDb3dPolylineVertex*) 0L;
      else
        return (ZcDb3dPolylineVertex*) this.UnmanagedObject.ToPointer();
    }

    internal PolylineVertex3d(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
