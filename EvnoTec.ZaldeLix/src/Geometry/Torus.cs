/*
 * Wraps a native torus held through the base class's unmanaged pointer and created from an
 * existing pointer by Create. IntersectWith without a tolerance reads Tolerance.Global when called
 * and forwards to the overload that takes one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeTorus")]
  public sealed partial class Torus : Surface
  {
    internal unsafe ZcGeTorus* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      // The cast does no type check, so the wrapped pointer must address a ZcGeTorus.
      return (ZcGeTorus*)UnmanagedObject.ToPointer();
    }

    Torus(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static Torus Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Torus(unmanagedPointer, autoDelete);
    }

    public Point3d[] IntersectWith(LinearEntity3d linearEntity)
    {
      Tolerance tol = Tolerance.Global;
      return IntersectWith(linearEntity, tol);
    }

  }
}
