/*
 * Wraps a native polyface mesh vertex as a managed Vertex. GetUnmanagedObject gives the native
 * vertex type for calls into Zcad, and construction only forwards the pointer and autoDelete flag
 * to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbPolyFaceMeshVertex")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PolygonMeshVertex>))]
  public class PolyFaceMeshVertex : Vertex
  {
    /// <summary>
    /// Returns a null pointer when the wrapper compares equal to null, and otherwise reinterprets
    /// the stored handle.
    /// </summary>
    internal unsafe ZcDbPolyFaceMeshVertex* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPolyFaceMeshVertex*) 0L;
      else
        return (ZcDbPolyFaceMeshVertex*) this.UnmanagedObject.ToPointer();
    }

    internal PolyFaceMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
