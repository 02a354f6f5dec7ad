/*
 * Wraps a native offset surface. Create wraps an existing pointer, and GetUnmanagedObject
 * reinterprets the base class's pointer as a ZcGeOffsetSurface for native calls, without a type
 * check.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeOffsetSurface")]
  public sealed class OffsetSurface : Surface
  {
    internal unsafe ZcGeOffsetSurface* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGeOffsetSurface*)UnmanagedObject.ToPointer();
    }

    OffsetSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static OffsetSurface Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new OffsetSurface(unmanagedPointer, autoDelete);
    }
  }
}
