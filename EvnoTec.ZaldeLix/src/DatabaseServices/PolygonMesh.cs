/*
 * Wraps a native polygon mesh entity as an enumerable managed Entity. GetUnmanagedObject
 * reinterprets the base handle as the native mesh type, and the internal constructor only forwards
 * the pointer and autoDelete flag.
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
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.PolygonMesh>))]
  [Wrapper("ZcDbPolygonMesh")]
  public partial class PolygonMesh : Entity, IEnumerable
  {
    /// <summary>
    /// A null pointer results when the DisposableWrapper comparison treats this wrapper as null.
    /// </summary>
    internal unsafe ZcDbPolygonMesh* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPolygonMesh*) 0L;
      else
        return (ZcDbPolygonMesh*) this.UnmanagedObject.ToPointer();
    }

    internal PolygonMesh(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
