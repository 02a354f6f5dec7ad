/*
 * Holds a read-only snapshot of a 2D NURBS curve definition: degree, rational and periodic flags,
 * control points, knots and weights. Internal code fills the fields, and the public properties
 * only read them. The collection fields stay null until init runs, so on a default instance
 * ControlPoints, Knots and Weights return null.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct NurbCurve2dData
  {
    internal Int32 degree;
    internal Boolean rational;
    internal Boolean periodic;
    internal Point2dCollection controlPoints;
    internal KnotCollection knots;
    internal DoubleCollection weights;

    /// <summary>
    /// Gives each collection field a new empty instance and drops any collections it already held.
    /// </summary>
    internal void init()
    {
      controlPoints = new Point2dCollection();
      knots = new KnotCollection();
      weights = new DoubleCollection();
    }
    public Int32 Degree
    {
      get
      {
        return degree;
      }
    }

    public Boolean Rational
    {
      get
      {
        return rational;
      }
    }

    public Boolean Periodic
    {
      get
      {
        return periodic;
      }
    }

    public Point2dCollection ControlPoints
    {
      get
      {
        return controlPoints;
      }
    }

    public KnotCollection Knots
    {
      get
      {
        return knots;
      }
    }

    public DoubleCollection Weights
    {
      get
      {
        return weights;
      }
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(NurbCurve2dData a)
    {
      // Compares the rational and periodic flags, then the three collection fields using ==. The
      // && chain stops at the first mismatch. Both == and != route through this method.
      return (rational == a.rational && periodic == a.periodic && controlPoints == a.controlPoints && knots == a.knots && weights == a.weights);
    }

    public static bool operator ==(NurbCurve2dData a, NurbCurve2dData b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(NurbCurve2dData a, NurbCurve2dData b)
    {
      return !a.IsEqualTo(b);
    }
  }
}
