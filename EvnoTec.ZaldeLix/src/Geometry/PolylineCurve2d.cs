/*
 * Wraps a native 2D polyline curve. Create wraps an existing pointer, and GetUnmanagedObject
 * reinterprets the base class's pointer as a ZcGePolyline2d without a type check.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGePolyline2d")]
  public sealed class PolylineCurve2d : SplineEntity2d
  {

    internal unsafe ZcGePolyline2d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGePolyline2d*)UnmanagedObject.ToPointer();
    }

    internal PolylineCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static PolylineCurve2d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new PolylineCurve2d(unmanagedPointer, autoDelete);
    }
  }
}
