/*
 * Converts between database curves and geometry-library curves. Each overload here omits the
 * tolerance, reads Tolerance.Global at the moment of the call and forwards to the matching
 * overload that takes a tolerance.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbCurve")]
	public abstract partial class Curve : Entity
	{
		protected internal Curve(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbCurve* GetUnmanagedObject()
		{
			// Casts UnmanagedObject to a typed curve pointer for native calls; a null reference
			// gives a null pointer.
			return (ZcDbCurve*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		public static Curve CreateFromGeCurve(Curve3d geCurve, Vector3d vec)
		{
			Tolerance tol = Tolerance.Global;
			return CreateFromGeCurve(geCurve, vec, tol);
		}

		public static Curve CreateFromGeCurve(Curve3d geCurve)
		{
			Tolerance tol = Tolerance.Global;
			return CreateFromGeCurve(geCurve, tol);
		}

		public Curve3d GetGeCurve()
		{
			Tolerance tol = Tolerance.Global;
			return GetGeCurve(tol);
		}

		public void SetFromGeCurve(Curve3d geCurve, Vector3d vec)
		{
			Tolerance tol = Tolerance.Global;
			SetFromGeCurve(geCurve, vec, tol);
		}

		public void SetFromGeCurve(Curve3d geCurve)
		{
			Tolerance tol = Tolerance.Global;
			SetFromGeCurve(geCurve, tol);
		}
	}
}
