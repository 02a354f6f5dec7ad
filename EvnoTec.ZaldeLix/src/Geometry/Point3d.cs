using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	[Wrapper("ZcGePoint3d")]
	public partial struct Point3d
	{
		internal double x;

		internal double y;

		internal double z;

		//
		// Summary:
		//     Constructs a new Point3d from three doubles.
		public Point3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		//
		// Summary:
		//     The straight distance to the given point, e.g. (0,0,0) to (3,4,0) is 5.
		public double DistanceTo(Point3d point)
		{
			double dx = x - point.x;
			double dy = y - point.y;
			double dz = z - point.z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		//
		// Summary:
		//     The vector from b to a.
		public static Vector3d operator -(Point3d a, Point3d b)
		{
			return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		//
		// Summary:
		//     The point moved by the vector.
		public static Point3d operator +(Point3d point, Vector3d vector)
		{
			return new Point3d(point.x + vector.m_x, point.y + vector.m_y, point.z + vector.m_z);
		}
	}
}
