using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	[Wrapper("ZcGeVector3d")]
	public partial struct Vector3d
	{
		internal double m_x;

		internal double m_y;

		internal double m_z;

		//
		// Summary:
		//     Constructs a new Vector3d from three doubles.
		public Vector3d(double x, double y, double z)
		{
			this.m_x = x;
			this.m_y = y;
			this.m_z = z;
		}

		//
		// Summary:
		//     Copies the three doubles of a native vector.
		internal unsafe Vector3d(ZcGeVector3d* vector)
		{
			double* xyz = (double*)vector;
			this.m_x = xyz[0];
			this.m_y = xyz[1];
			this.m_z = xyz[2];
		}

		//
		// Summary:
		//     True when the two vectors differ by no more than tolerance's equalVector.
		public bool IsEqualTo(Vector3d vector, Tolerance tolerance)
		{
			double dx = m_x - vector.m_x;
			double dy = m_y - vector.m_y;
			double dz = m_z - vector.m_z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= tolerance.m_equalVector;
		}

		//
		// Summary:
		//     Exact comparison of the components; IsEqualTo applies a tolerance.
		public static bool operator ==(Vector3d a, Vector3d b)
		{
			return a.m_x == b.m_x && a.m_y == b.m_y && a.m_z == b.m_z;
		}

		public static bool operator !=(Vector3d a, Vector3d b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is Vector3d && this == (Vector3d)obj;
		}

		public override int GetHashCode()
		{
			return m_x.GetHashCode() ^ m_y.GetHashCode() ^ m_z.GetHashCode();
		}
	}
}
