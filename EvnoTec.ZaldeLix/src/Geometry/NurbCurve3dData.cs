/*
 * Holds a read-only snapshot of a 3D NURBS curve: degree, rational and periodic flags, control
 * points, knots and weights. Internal code calls init to allocate the collections and then fills
 * the fields; before that, the collection properties return null. Equals(object), == and != all go
 * through IsEqualTo.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct NurbCurve3dData
  {
    internal Point3dCollection controlPoints;
    internal int degree;
    internal KnotCollection knots;
    internal bool periodic;
    internal bool rational;
    internal DoubleCollection weights;

    internal void init()
    {
      controlPoints = new Point3dCollection();
      knots = new KnotCollection();
      weights = new DoubleCollection();
    }

    public override bool Equals(object obj)
    {
      // Null, or any object that is not a boxed NurbCurve3dData, compares unequal.
      if (!(obj is NurbCurve3dData))
        return false;
      NurbCurve3dData a = (NurbCurve3dData)obj;
      return IsEqualTo(a);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(NurbCurve3dData a)
    {
      // Compares the two flags and then the three collection fields using ==. degree is not
      // compared, so snapshots that differ only in degree test equal.
      return (rational == a.rational && periodic == a.periodic && controlPoints == a.controlPoints && knots == a.knots &&
        weights == a.weights);
    }

    public static bool operator ==(NurbCurve3dData a, NurbCurve3dData b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(NurbCurve3dData a, NurbCurve3dData b)
    {
      return !a.IsEqualTo(b);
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

    public Point3dCollection ControlPoints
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


  }
}
