/*
 * An internal sealed concrete Curve with no members beyond a constructor that passes through to
 * Curve.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	sealed class ImpCurve : Curve
	{
		protected internal ImpCurve(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

	}
}
