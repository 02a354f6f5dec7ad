using System;

namespace EvnoTec.ZaldeLix.Geometry
{
  public partial struct Scale3d
  {
    public Scale3d(double x, double y, double z)
    {
      m_x = x;
      m_y = y;
      m_z = z;
    }

    /// <summary>
    /// Equal when the two scales, taken as vectors, differ by no more than equalVector.
    /// </summary>
    public bool IsEqualTo(Scale3d scaleVector, Tolerance tolerance)
    {
      double dx = m_x - scaleVector.m_x;
      double dy = m_y - scaleVector.m_y;
      double dz = m_z - scaleVector.m_z;
      return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= tolerance.m_equalVector;
    }

    /// <summary>
    /// Proportional (uniform) when all three factors agree within equalPoint.
    /// </summary>
    public bool IsProportional(Tolerance tolerance)
    {
      return Math.Abs(m_x - m_y) <= tolerance.m_equalPoint && Math.Abs(m_x - m_z) <= tolerance.m_equalPoint;
    }

    public Scale3d MultiplyBy(double factor)
    {
      return new Scale3d(m_x * factor, m_y * factor, m_z * factor);
    }

    /// <summary>
    /// This scale followed by the right one: the factors multiply component by component.
    /// </summary>
    public Scale3d PostMultiplyBy(Scale3d rightSide)
    {
      return new Scale3d(m_x * rightSide.m_x, m_y * rightSide.m_y, m_z * rightSide.m_z);
    }
  }
}
