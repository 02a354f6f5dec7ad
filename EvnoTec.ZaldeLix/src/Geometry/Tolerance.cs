using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	//
	// Summary:
	//     The pair of tolerances the geometry comparisons use: equalVector for vectors
	//     and equalPoint for points and parameters.
	[Wrapper("ZcGeTol")]
	public partial struct Tolerance
	{
		internal double m_equalVector;

		internal double m_equalPoint;

		//
		// Summary:
		//     Constructs a tolerance from the vector and the point tolerance, in that order.
		public Tolerance(double equalVector, double equalPoint)
		{
			this.m_equalVector = equalVector;
			this.m_equalPoint = equalPoint;
		}

		//
		// Summary:
		//     The global tolerance, 1e-10 for both vectors and points.
		public static Tolerance Global
		{
			get
			{
				// A new value is built on every read, so callers get their own copy.
				Tolerance tolerance = new Tolerance(1e-10, 1e-10);
				return tolerance;
			}
		}
	}
}
