/*
 * Holds a read-only snapshot of the inputs for fitting a 2D NURBS curve through points: degree,
 * fit points, start and end tangents with a flag saying whether they exist, fit tolerance and knot
 * parameterization. Library code fills the internal fields, and the properties expose them without
 * setters. Equals(object), == and != all delegate to IsEqualTo.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct NurbCurve2dFitData
  {
    internal int degree;
    internal Vector2d endTangent;
    internal Point2dCollection fitPoints;
    internal Tolerance fitTolerance;
    internal Vector2d startTangent;
    internal Boolean tangentsExist;
    internal KnotParameterizationEnum knotParam;

    /// <summary>
    /// Only fitPoints is allocated here; the tangents, tolerance, flag and knotParam keep their
    /// default values.
    /// </summary>
    internal void init()
    {
      fitPoints = new Point2dCollection();
    }

    public override bool Equals(object obj)
    {
      // Null, or any object that is not a boxed NurbCurve2dFitData, compares unequal.
      if (!(obj is NurbCurve2dFitData))
        return false;
      NurbCurve2dFitData a = (NurbCurve2dFitData)obj;
      return IsEqualTo(a);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(NurbCurve2dFitData a)
    {
      // Compares fit points, degree, the tangent flag and both tangents. fitTolerance and
      // knotParam are not compared, so two instances that differ only in those fields test equal.
      return (fitPoints == a.fitPoints && degree == a.degree && tangentsExist == a.tangentsExist && startTangent == a.startTangent && endTangent == a.endTangent);
    }

    public static bool operator ==(NurbCurve2dFitData a, NurbCurve2dFitData b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(NurbCurve2dFitData a, NurbCurve2dFitData b)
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

    public Vector2d EndTangent
    {
      get
      {
        return endTangent;
      }
    }

    public Vector2d StartTangent
    {
      get
      {
        return startTangent;
      }
    }

    public Point2dCollection FitPoints
    {
      get
      {
        return fitPoints;
      }
    }

    public Boolean TangentsExist
    {
      get
      {
        return tangentsExist;
      }
    }

    public Tolerance FitTolerance
    {
      get
      {
        return fitTolerance;
      }
    }

    public KnotParameterizationEnum KnotParam
    {
      get
      {
        return knotParam;
      }
    }

  }
}
