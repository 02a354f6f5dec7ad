/*
 * Holds a read-only snapshot of the inputs for fitting a 3D NURBS curve: degree, fit points,
 * optional start and end tangents with a flag saying whether they exist, fit tolerance and knot
 * parameterization. Library code sets the internal fields, and the public properties only read
 * them. Equals(object), == and != all delegate to IsEqualTo.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct NurbCurve3dFitData
  {
    internal int degree;
    internal Vector3d endTangent;
    internal Point3dCollection fitPoints;
    internal Tolerance fitTolerance;
    internal Vector3d startTangent;
    internal bool tangentsExist;
    internal KnotParameterizationEnum knotParam;

    /// <summary>
    /// Only fitPoints is allocated here; every other field keeps its default value until library
    /// code sets it.
    /// </summary>
    internal void init()
    {
      fitPoints = new Point3dCollection();
    }

    public override bool Equals(object obj)
    {
      // Null, or any object that is not a boxed NurbCurve3dFitData, compares unequal.
      if (!(obj is NurbCurve3dFitData))
        return false;
      NurbCurve3dFitData a = (NurbCurve3dFitData)obj;
      return IsEqualTo(a);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(NurbCurve3dFitData a)
    {
      // Compares fit points, degree, the tangent flag and both tangents. fitTolerance and
      // knotParam are left out, so instances that differ only there test equal.
      return (fitPoints == a.fitPoints && degree == a.degree && tangentsExist == a.tangentsExist && startTangent == a.startTangent && endTangent == a.endTangent);
    }

    public static bool operator ==(NurbCurve3dFitData a, NurbCurve3dFitData b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(NurbCurve3dFitData a, NurbCurve3dFitData b)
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

    public Vector3d EndTangent
    {
      get
      {
        return endTangent;
      }
    }

    public Vector3d StartTangent
    {
      get
      {
        return startTangent;
      }
    }

    public Point3dCollection FitPoints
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
