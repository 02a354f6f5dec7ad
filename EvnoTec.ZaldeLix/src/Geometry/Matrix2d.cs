using System;
using System.Runtime.CompilerServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	//
	// Summary:
	//     A 3x3 transformation matrix of the plane, stored row by row as the native matrix is.
	[Wrapper("ZcGeMatrix2d")]
	public unsafe partial struct Matrix2d
	{
		internal fixed double m_entry[9];

		//
		// Summary:
		//     The element in row i, column j; both run from 0 to 2.
		[IndexerName("ElementAt")]
		public double this[int i, int j]
		{
			get
			{
				if (i < 0 || i > 2)
				{
					throw new ArgumentOutOfRangeException("i");
				}
				if (j < 0 || j > 2)
				{
					throw new ArgumentOutOfRangeException("j");
				}
				return m_entry[i * 3 + j];
			}
		}
	}
}
