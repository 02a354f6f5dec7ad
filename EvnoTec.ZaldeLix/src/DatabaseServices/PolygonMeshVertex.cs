/*
 * Wraps a native polygon mesh vertex as a managed Vertex. GetUnmanagedObject gives the native
 * vertex type, and the internal constructor passes the pointer and autoDelete flag unchanged to
 * the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbPolygonMeshVertex")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PolygonMeshVertex>))]
  public class PolygonMeshVertex : Vertex
  {
    /// <summary>
    /// Casts the stored handle to the native vertex type, or yields a null pointer when the wrapper
    /// compares equal to null.
    /// </summary>
    internal unsafe ZcDbPolygonMeshVertex* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPolygonMeshVertex*) 0L;
      else
        return (ZcDbPolygonMeshVertex*) this.UnmanagedObject.ToPointer();
    }

    internal PolygonMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
