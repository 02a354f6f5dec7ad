/*
 * Value type of three scale factors. Its equality, products and proportionality checks delegate to
 * tolerance-taking or multiplying methods, with Tolerance.Global supplied where no tolerance is
 * given. The array and string forms are built without native calls.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcGeScale3d")]
  public partial struct Scale3d
  {
    internal double m_x, m_y, m_z;

    // forces GetHashCode() to remove warning
    public override int GetHashCode()
	  {
		  return base.GetHashCode();
	  }	

    public bool IsEqualTo(
      Scale3d scaleVector
    )
    {
      // Tolerance.Global is read on each call, so == depends on the global setting at that moment
      // and is not exact equality.
      Tolerance tol = Tolerance.Global;
      return IsEqualTo(scaleVector, tol);
    }

    public bool IsProportional()
    {
      Tolerance tol = Tolerance.Global;
      return IsProportional(tol);
    }

    public static bool operator ==(Scale3d a, Scale3d b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(Scale3d a, Scale3d b)
    {
      return !(a == b);
    }

    public static Scale3d operator *(double factor, Scale3d a)
    {
      return a.MultiplyBy(factor);
    }

    public static Scale3d operator *(Scale3d a, double factor)
    {
      return a.MultiplyBy(factor);
    }

    public static Scale3d operator *(Scale3d a, Scale3d b)
    {
      return a.PostMultiplyBy(b);
    }

    public double[] ToArray()
    {
      // no native, this needs to be fast
      return new double[] { m_x, m_y, m_z };
    }


    /// <summary>
    /// With a culture that uses comma decimals, (1.5, 2, 3) prints as "(1,5,2,3)", so the commas
    /// separating values can blend with decimal separators.
    /// </summary>
    public string ToString(IFormatProvider provider)
    {
      // no native, this needs to be fast
      return string.Format(provider, "({0},{1},{2})", m_x, m_y, m_z);
    }

    // Returns a string which depends on current culture
    public override string ToString()
    {
      return ToString(null);
    }
    public double X
    {
      get
      {
        return m_x;
      }
    }

    public double Y
    {
      get
      {
        return m_y;
      }
    }

    public double Z
    {
      get
      {
        return m_z;
      }
    }
  }
}
