/*
 * Wraps a native 2D NURBS curve that the base class holds as an IntPtr. Create builds the wrapper,
 * and GetUnmanagedObject reinterprets that pointer for native calls. The discontinuity queries and
 * the three-argument SetFitData, which take no tolerance, read Tolerance.Global each time they are
 * called and pass it to the overloads that take an explicit tolerance.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeNurbCurve2d")]
  public sealed partial class NurbCurve2d : SplineEntity2d
  {
    NurbCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcGeNurbCurve2d* GetUnmanagedObject()
    {
      if (null == this)
        return null;

      // The cast does no type check, so the pointer passed to Create must address a
      // ZcGeNurbCurve2d.
      return (ZcGeNurbCurve2d*)UnmanagedObject.ToPointer();
    }

    public static NurbCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new NurbCurve2d(unmanagedPointer, autoDelete);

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

    public void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent)
    {
      Tolerance tol = Tolerance.Global;
      SetFitData(fitPoints, startTangent, endTangent, tol);
    }

    public Boolean EvalMode
    {
      get
      {
        unsafe
        {
          // Passes this curve's typed native pointer to a native helper and returns its result
          // unchanged.
          return Module1.tbe(GetUnmanagedObject());
        }
      }
    }
  }
}
