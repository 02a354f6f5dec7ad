/*
 * Wraps a native 2D position point. Create wraps an existing pointer, and GetUnmanagedObject
 * reinterprets the base class's pointer as a ZcGePosition2d without a type check.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGePosition2d")]
  public sealed class Position2d : PointEntity2d
  {

    internal unsafe ZcGePosition2d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGePosition2d*)UnmanagedObject.ToPointer();
    }

    Position2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static Position2d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Position2d(unmanagedPointer, autoDelete);
    }
  }
}
