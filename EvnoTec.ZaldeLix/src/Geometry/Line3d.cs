using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  /// <summary>
  /// Wraps a native unbounded 3d line.
  /// </summary>
  [Wrapper("ZcGeLine3d")]
  public sealed partial class Line3d : LinearEntity3d
  {
    internal unsafe ZcGeLine3d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGeLine3d*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// GeometryWrappers.Create reaches this constructor through Activator, so its (IntPtr, bool)
    /// signature must stay.
    /// </summary>
    internal Line3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
