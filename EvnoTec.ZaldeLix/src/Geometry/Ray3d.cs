/*
 * Wraps a native 3D ray. Create builds it from an existing pointer, and GetUnmanagedObject hands
 * it to native code as an unchecked typed pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeRay3d")]
  public sealed class Ray3d : LinearEntity3d
  {
    internal unsafe ZcGeRay3d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      return (ZcGeRay3d*)UnmanagedObject.ToPointer();
    }

    internal Ray3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static Ray3d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Ray3d(unmanagedPointer, autoDelete);
    }
  }
}
