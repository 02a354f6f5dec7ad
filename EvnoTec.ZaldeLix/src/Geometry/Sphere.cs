/*
 * Wraps a native sphere held through the base class's unmanaged pointer. IntersectWith and
 * IsClosed without a tolerance read Tolerance.Global when called and forward to the overloads that
 * take one; intersection points come back as an array.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeSphere")]
  public sealed partial class Sphere : Surface
  {
    internal unsafe ZcGeSphere* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      // The cast does no type check, so the wrapped pointer must address a ZcGeSphere.
      return (ZcGeSphere*)UnmanagedObject.ToPointer();
    }

    Sphere(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static Sphere Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Sphere(unmanagedPointer, autoDelete);
    }

    public Point3d[] IntersectWith(LinearEntity3d linearEntity)
    {
      Tolerance tol = Tolerance.Global;
      return IntersectWith(linearEntity, tol);
    }

    public bool IsClosed()
    {
      Tolerance tol = Tolerance.Global;
      return IsClosed(tol);
    }
  }
}
