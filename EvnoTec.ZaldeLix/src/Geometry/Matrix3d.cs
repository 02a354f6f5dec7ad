using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	//
	// Summary:
	//     A 4x4 transformation matrix, stored row by row as the native matrix is. The
	//     default value is all zeros; Identity is the matrix that changes nothing.
	[Wrapper("ZcGeMatrix3d")]
	public unsafe partial struct Matrix3d
	{
		internal fixed double m_entry[16];

		//
		// Summary:
		//     The identity matrix.
		public static Matrix3d Identity
		{
			get
			{
				Matrix3d matrix = default(Matrix3d);
				for (int i = 0; i < 4; i++)
				{
					matrix.m_entry[i * 4 + i] = 1.0;
				}
				return matrix;
			}
		}
	}
}
