/*
 * Wraps a native point-on-surface object. Create wraps an existing pointer, and GetUnmanagedObject
 * reinterprets the base class's pointer as a ZcGePointOnSurface without a type check.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGePointOnSurface")]
  public sealed class PointOnSurface : PointEntity3d
  {
    internal unsafe ZcGePointOnSurface* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGePointOnSurface*)UnmanagedObject.ToPointer();
    }

    internal PointOnSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static PointOnSurface Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new PointOnSurface(unmanagedPointer, autoDelete);
    }
  }
}
