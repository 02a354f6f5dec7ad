/*
 * Wraps a native ray as a managed Curve, with a pass-through constructor and native pointer
 * access.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRay")]
  public class Ray : Curve
  {
    protected internal Ray(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Returns a null pointer when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDbRay* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRay*) 0L;
      else
        return (ZcDbRay*) this.UnmanagedObject.ToPointer();
    }
  }
}
