/*
 * Wraps a native 3D polyline as an enumerable managed Curve. GetUnmanagedObject reinterprets the
 * base handle as the native polyline type, and the constructor only forwards the pointer and
 * autoDelete flag.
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
  [Wrapper("ZcDb3dPolyline")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.Polyline3d>))]
  public partial class Polyline3d : Curve, IEnumerable
  {
    internal unsafe ZcDb3dPolyline* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDb3dPolyline*) 0L;
      else
        return (ZcDb3dPolyline*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// protected internal, so derived wrapper types can also chain to it.
    /// </summary>
    protected internal Polyline3d(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
