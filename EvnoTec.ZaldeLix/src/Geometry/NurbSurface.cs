/*
 * Wraps a native NURBS surface held through the base class's unmanaged pointer and built from an
 * existing pointer by Create. The Set overload that takes no tolerance reads Tolerance.Global when
 * called. It passes its ten arguments, followed by that tolerance, to the overload that takes one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeNurbSurface")]
  public sealed partial class NurbSurface : Surface
  {
    internal unsafe ZcGeNurbSurface* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      // The cast does no type check, so the wrapped pointer must address a ZcGeNurbSurface.
      return (ZcGeNurbSurface*)UnmanagedObject.ToPointer();
    }

    private protected NurbSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static NurbSurface Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new NurbSurface(unmanagedPointer, autoDelete);
    }

    public void Set(int degreeU, int degreeV, int propsInU, int propsInV, int numControlPointsInU, int numControlPointsInV, Point3dCollection controlPoints, DoubleCollection weights, KnotCollection knotsInU, KnotCollection knotsInV)
    {
      Tolerance tol = Tolerance.Global;
      Set(degreeU, degreeV, propsInU, propsInV, numControlPointsInU, numControlPointsInV, controlPoints, weights, knotsInU, knotsInV, tol);
    }
  }
}
