using System;
using System.Reflection;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	public sealed partial class PointOnCurve3d
	{
		public unsafe bool IsSingular(Tolerance tolerance)
		{
			// The native pointer is taken straight from UnmanagedObject and cast to the
			// point-on-curve type.
			return Module1.GePointOnCurve3dIsSingular((ZcGePointOnCurve3d*)UnmanagedObject.ToPointer(), (ZcGeTol*)&tolerance);
		}
	}
}
