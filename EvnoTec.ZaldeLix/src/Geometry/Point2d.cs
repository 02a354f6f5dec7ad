using System;

namespace EvnoTec.ZaldeLix.Geometry
{
	public partial struct Point2d
	{
		//
		// Summary:
		//     True when the two points lie no farther apart than tolerance's equalPoint.
		public bool IsEqualTo(Point2d point, Tolerance tolerance)
		{
			double dx = x - point.x;
			double dy = y - point.y;
			return Math.Sqrt(dx * dx + dy * dy) <= tolerance.m_equalPoint;
		}

		//
		// Summary:
		//     "(x,y)", each coordinate written with the given format and provider.
		public string ToString(string format, IFormatProvider provider)
		{
			return string.Format(provider, "({0},{1})", x.ToString(format, provider), y.ToString(format, provider));
		}
	}
}
