/*
 * Wraps a native polyface mesh entity as an enumerable managed Entity. GetUnmanagedObject turns
 * the pointer held by the base class into the native mesh type, and the internal constructor
 * passes the pointer and autoDelete flag straight to Entity.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using System.Collections;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbPolyFaceMesh")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PolygonMeshVertex>))]
  public partial class PolyFaceMesh : Entity, IEnumerable
  {
    internal unsafe ZcDbPolyFaceMesh* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPolyFaceMesh*) 0L;
      else
        return (ZcDbPolyFaceMesh*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// autoDelete is only forwarded; the ownership it controls is handled by the base class.
    /// </summary>
    internal PolyFaceMesh(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
