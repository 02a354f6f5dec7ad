using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Wraps a native unbounded plane.
  /// </summary>
  [Wrapper("ZcGePlane")]
  public sealed partial class Plane : PlanarEntity
  {
    internal unsafe ZcGePlane* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGePlane*)UnmanagedObject.ToPointer();
    }

    internal Plane(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
