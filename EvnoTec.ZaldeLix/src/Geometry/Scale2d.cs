/*
 * Represents a two-component scale factor (X, Y) with comparison, multiplication and formatting.
 * IsEqualTo and IsProportional without a tolerance read Tolerance.Global and forward to the
 * overloads that take one. The multiplication operators forward to MultiplyBy and PostMultiplyBy.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Runtime.ExceptionExtensions;

namespace EvnoTec.ZaldeLix.Geometry
{
  [Wrapper("ZcGeScale2d")]
  public partial struct Scale2d
  {
    internal double m_x;
    internal double m_y;

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(Scale2d a)
    {
      Tolerance tol = Tolerance.Global;
      return (IsEqualTo(a, tol));
    }

    public bool IsProportional()
    {
      Tolerance tol = Tolerance.Global;
      return (IsProportional(tol));
    }

    public static bool operator ==(Scale2d a, Scale2d b)
    {
      return (a.IsEqualTo(b));
    }

    public static bool operator !=(Scale2d a, Scale2d b)
    {
      // Defined through ==, so both operators use the same global-tolerance comparison.
      return !(a == b);
    }

    public static Scale2d operator *(double factor, Scale2d a)
    {
      // Both scalar operator orders call MultiplyBy, so 2 * s and s * 2 give the same result.
      return a.MultiplyBy(factor);
    }

    public static Scale2d operator *(Scale2d a, double factor)
    {
      return a.MultiplyBy(factor);
    }

    public static Scale2d operator *(Scale2d a, Scale2d b)
    {
      // Calls a.PostMultiplyBy(b), so the left operand is the receiver and the right operand is
      // the argument.
      return a.PostMultiplyBy(b);
    }

    public double[] ToArray()
    {
      // Each call returns a new array with X at index 0 and Y at index 1.
      double[] arrayOfD = new double[2];
      arrayOfD[0] = this.m_x;
      arrayOfD[1] = this.m_y;
      return arrayOfD;
    }

    public string ToString(IFormatProvider provider)
    {
      object[] arrayOfObject = new object[2];
      arrayOfObject[1] = this.m_y;
      arrayOfObject[0] = this.m_x;
      // When provider is null, the current culture formats the numbers. With m_x = 2 and m_y = 0.5
      // and a culture that uses '.' as decimal separator, the result is "(2,0.5)".
      return string.Format(provider, "({0},{1})", arrayOfObject);
    }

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

  }
}
