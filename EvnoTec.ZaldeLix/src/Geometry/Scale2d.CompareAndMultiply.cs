using System;

namespace EvnoTec.ZaldeLix.Geometry
{
  public partial struct Scale2d
  {
    /// <summary>
    /// Equal when the two scales, taken as vectors, differ by no more than equalVector.
    /// </summary>
    public bool IsEqualTo(Scale2d scaleVector, Tolerance tolerance)
    {
      double dx = m_x - scaleVector.m_x;
      double dy = m_y - scaleVector.m_y;
      return Math.Sqrt(dx * dx + dy * dy) <= tolerance.m_equalVector;
    }

    /// <summary>
    /// Proportional (uniform) when both factors agree within equalPoint.
    /// </summary>
    public bool IsProportional(Tolerance tolerance)
    {
      return Math.Abs(m_x - m_y) <= tolerance.m_equalPoint;
    }

    public Scale2d MultiplyBy(double factor)
    {
      Scale2d result = this;
      result.m_x *= factor;
      result.m_y *= factor;
      return result;
    }

    /// <summary>
    /// This scale followed by the right one: the factors multiply component by component.
    /// </summary>
    public Scale2d PostMultiplyBy(Scale2d rightSide)
    {
      Scale2d result = this;
      result.m_x *= rightSide.m_x;
      result.m_y *= rightSide.m_y;
      return result;
    }
  }
}
