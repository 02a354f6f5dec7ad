/*
 * Holds a 2D box as a minimum and a maximum point and compares boxes corner by corner within a
 * tolerance; both IsEqualTo overloads and both operators reach the tolerance overload, the shorter
 * forms supplying Tolerance.Global, and every ToString overload ends in the two-argument form.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public struct Extents2d : IFormattable
	{
		internal Point2d m_max;

		internal Point2d m_min;

		/// <summary>
		/// Points are stored exactly as given; nothing checks that the minimum lies below the
		/// maximum.
		/// </summary>
		public Extents2d(double minX, double minY, double maxX, double maxY)
		{
			m_min = new Point2d(minX, minY);
			m_max = new Point2d(maxX, maxY);
		}

		public Extents2d(Point2d minimum, Point2d maximum)
		{
			m_min = minimum;
			m_max = maximum;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(Extents2d a, Tolerance tolerance)
		{
			// The maximum corners are compared only when the minimum corners already match, so
			// both must agree within tolerance for true.
			if (m_min.IsEqualTo(a.m_min, tolerance))
			{
				return m_max.IsEqualTo(a.m_max, tolerance);
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(Extents2d a)
		{
			Tolerance global = Tolerance.Global;
			return IsEqualTo(a, global);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(Extents2d a, Extents2d b)
		{
			Tolerance global = Tolerance.Global;
			return a.IsEqualTo(b, global);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(Extents2d a, Extents2d b)
		{
			Tolerance global = Tolerance.Global;
			return !a.IsEqualTo(b, global);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			Point2d max = m_max;
			Point2d min = m_min;
			// Output is the minimum then the maximum inside one pair of parentheses, each point
			// formatted with the same format and provider.
			return string.Format("({0},{1})", min.ToString(format, provider), max.ToString(format, provider));
		}

		public string ToString(IFormatProvider provider)
		{
			return ToString(null, provider);
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		public Point2d MaxPoint => m_max;

		public Point2d MinPoint => m_min;
	}
}
