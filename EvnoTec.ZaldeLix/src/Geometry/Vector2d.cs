using System;

namespace EvnoTec.ZaldeLix.Geometry
{
	public partial struct Vector2d
	{
		//
		// Summary:
		//     Constructs a new Vector2d from two doubles.
		public Vector2d(double x, double y)
		{
			this.m_x = x;
			this.m_y = y;
		}

		public double X
		{
			get
			{
				return this.m_x;
			}
		}

		public double Y
		{
			get
			{
				return this.m_y;
			}
		}

		//
		// Summary:
		//     The angle from the X axis, counterclockwise, from 0 up to 2*pi.
		public double Angle
		{
			get
			{
				double angle = Math.Atan2(m_y, m_x);
				if (angle < 0.0)
				{
					angle += 2.0 * Math.PI;
				}
				return angle;
			}
		}

		//
		// Summary:
		//     True when the two vectors differ by no more than tolerance's equalVector.
		public bool IsEqualTo(Vector2d vector, Tolerance tolerance)
		{
			double dx = m_x - vector.m_x;
			double dy = m_y - vector.m_y;
			return Math.Sqrt(dx * dx + dy * dy) <= tolerance.m_equalVector;
		}

		//
		// Summary:
		//     Exact comparison of the components; IsEqualTo applies a tolerance.
		public static bool operator ==(Vector2d a, Vector2d b)
		{
			return a.m_x == b.m_x && a.m_y == b.m_y;
		}

		public static bool operator !=(Vector2d a, Vector2d b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is Vector2d && this == (Vector2d)obj;
		}

		public override int GetHashCode()
		{
			return m_x.GetHashCode() ^ m_y.GetHashCode();
		}

		//
		// Summary:
		//     "(x,y)", each component written with the given format and provider.
		public string ToString(string format, IFormatProvider provider)
		{
			return string.Format(provider, "({0},{1})", m_x.ToString(format, provider), m_y.ToString(format, provider));
		}
	}
}
