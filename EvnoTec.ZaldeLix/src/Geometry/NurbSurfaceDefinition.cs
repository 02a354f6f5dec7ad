/*
 * Holds a read-only snapshot of a NURBS surface definition. It stores the degree, property value
 * and control-point count for each of the U and V directions, plus the control points, weights and
 * both knot vectors. Internal code calls init and then fills the fields; before that, the four
 * collection properties return null. Equals(object), == and != all go through IsEqualTo, which
 * compares every field.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct NurbSurfaceDefinition
  {
    internal Point3dCollection controlPoints;
    internal int degreeInU;
    internal int degreeInV;
    internal int numControlPointsInU;
    internal int numControlPointsInV;
    internal int propsInU;
    internal int propsInV;
    internal KnotCollection uKnots;
    internal KnotCollection vKnots;
    internal DoubleCollection weights;

    /// <summary>
    /// Allocates empty control-point, weight, U-knot and V-knot collections and replaces any that
    /// were held before.
    /// </summary>
    internal void init()
    {
      controlPoints = new Point3dCollection();
      weights = new DoubleCollection();
      uKnots = new KnotCollection();
      vKnots = new KnotCollection();
    }

    public override bool Equals(object obj)
    {
      // Null, or any object that is not a boxed NurbSurfaceDefinition, compares unequal.
      if (!(obj is NurbSurfaceDefinition))
        return false;
      NurbSurfaceDefinition a = (NurbSurfaceDefinition)obj;
      return IsEqualTo(a);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(NurbSurfaceDefinition a)
    {
      // Checks the six integer fields first, then the four collection fields using ==. The &&
      // chain returns false at the first mismatch.
      return (degreeInU == a.degreeInU && degreeInV == a.degreeInV && propsInU == a.propsInU && propsInV == a.propsInV
        && numControlPointsInU == a.numControlPointsInU && numControlPointsInV == a.numControlPointsInV
        && controlPoints == a.controlPoints && weights == a.weights && uKnots == a.uKnots && vKnots == a.vKnots);
    }

    public static bool operator ==(NurbSurfaceDefinition a, NurbSurfaceDefinition b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(NurbSurfaceDefinition a, NurbSurfaceDefinition b)
    {
      return !a.IsEqualTo(b);
    }

    public Point3dCollection ControlPoints
    {
      get
      {
        return controlPoints;
      }
    }

    public DoubleCollection Weights
    {
      get
      {
        return weights;
      }
    }

    public KnotCollection UKnots
    {
      get
      {
        return uKnots;
      }
    }

    public KnotCollection VKnots
    {
      get
      {
        return vKnots;
      }
    }

    public Int32 DegreeInU
    {
      get
      {
        return degreeInU;
      }
    }

    public Int32 DegreeInV
    {
      get
      {
        return degreeInV;
      }
    }

    public Int32 PropertiesInU
    {
      get
      {
        return propsInU;
      }
    }

    public Int32 PropertiesInV
    {
      get
      {
        return propsInV;
      }
    }

    public Int32 NumberOfControlPointsInU
    {
      get
      {
        return numControlPointsInU;
      }
    }

    public Int32 NumberOfControlPointsInV
    {
      get
      {
        return numControlPointsInV;
      }
    }

  }
}
