/*
 * Wraps a native 3D NURBS curve through the base class's unmanaged pointer. Create wraps an
 * existing pointer, and GetUnmanagedObject gives native calls a typed pointer. The discontinuity
 * queries and each SetFitData overload that takes no tolerance read Tolerance.Global when called
 * and forward to the matching overload that takes one, so later changes to the global tolerance
 * affect later calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeNurbCurve3d")]
  public sealed partial class NurbCurve3d : SplineEntity3d
  {

    internal unsafe ZcGeNurbCurve3d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      // The cast does no type check, so the pointer passed to Create must address a
      // ZcGeNurbCurve3d.
      return (ZcGeNurbCurve3d*)UnmanagedObject.ToPointer();
    }

    NurbCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static NurbCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new NurbCurve3d(unmanagedPointer, autoDelete);
    }

    public DoubleCollection GetParametersOfC1Discontinuity()
    {
      Tolerance tol = Tolerance.Global;
      return GetParametersOfC1Discontinuity(tol);
    }

    public DoubleCollection GetParametersOfG1Discontinuity()
    {
      Tolerance tol = Tolerance.Global;
      return GetParametersOfG1Discontinuity(tol);
    }

    public void SetFitData(KnotCollection fitKnots, Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent, bool periodic)
    {
      Tolerance tol = Tolerance.Global;
      // The tolerance is placed before periodic to match the parameter order of the full overload.
      SetFitData(fitKnots, fitPoints, startTangent, endTangent, tol, periodic);
    }

    public void SetFitData(Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent)
    {
      Tolerance tol = Tolerance.Global;
      SetFitData(fitPoints, startTangent, endTangent, tol);
    }

    public void SetFitData(int degree, Point3dCollection fitPoints)
    {
      Tolerance tol = Tolerance.Global;
      SetFitData(degree, fitPoints, tol);
    }

    public bool EvalMode
    {
      get
      {
        unsafe
        {
          // Passes this curve's typed native pointer to a native helper and returns its result
          // unchanged.
          return Module1.tcl(GetUnmanagedObject());
        }
      }
    }
  }
}
