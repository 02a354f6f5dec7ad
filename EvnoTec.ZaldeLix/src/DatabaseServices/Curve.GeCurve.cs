using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The conversions between database curves and geometry curves (Curve.cs) with a tolerance;
	// vec is the normal for curves that need one.
	public abstract partial class Curve
	{
		public static unsafe Curve CreateFromGeCurve(Curve3d geCurve, Vector3d vec, Tolerance tol)
		{
			ZcDbCurve* pCurve = null;
			Interop.Check((int)Module1.CurveCreateFromGeCurve(geCurve.GetUnmanagedObject(), &pCurve, (ZcGeVector3d*)&vec, (ZcGeTol*)&tol));
			return (Curve)RXObject.Create((IntPtr)pCurve, true);
		}

		public static unsafe Curve CreateFromGeCurve(Curve3d geCurve, Tolerance tol)
		{
			ZcDbCurve* pCurve = null;
			Interop.Check((int)Module1.CurveCreateFromGeCurve(geCurve.GetUnmanagedObject(), &pCurve, null, (ZcGeTol*)&tol));
			return (Curve)RXObject.Create((IntPtr)pCurve, true);
		}

		public unsafe Curve3d GetGeCurve(Tolerance tol)
		{
			ZcGeCurve3d* pGeCurve = null;
			Interop.Check((int)Module1.CurveGetGeCurve(GetUnmanagedObject(), &pGeCurve, (ZcGeTol*)&tol));
			return (Curve3d)Entity3d.Create((IntPtr)pGeCurve, true);
		}

		public unsafe void SetFromGeCurve(Curve3d geCurve, Vector3d vec, Tolerance tol)
		{
			Interop.Check((int)Module1.CurveSetFromGeCurve(GetUnmanagedObject(), geCurve.GetUnmanagedObject(), (ZcGeVector3d*)&vec, (ZcGeTol*)&tol));
		}

		public unsafe void SetFromGeCurve(Curve3d geCurve, Tolerance tol)
		{
			Interop.Check((int)Module1.CurveSetFromGeCurve(GetUnmanagedObject(), geCurve.GetUnmanagedObject(), null, (ZcGeTol*)&tol));
		}

		/// <summary>
		/// The parameter at the start of the curve; only a curve that can move its start (an
		/// ellipse) can set it.
		/// </summary>
		public virtual unsafe double StartParam
		{
			get
			{
				double param = 0;
				Interop.Check((int)Module1.CurveGetStartParam(GetUnmanagedObject(), &param));
				return param;
			}
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// The parameter at the end of the curve; only a curve that can move its end (an ellipse)
		/// can set it.
		/// </summary>
		public virtual unsafe double EndParam
		{
			get
			{
				double param = 0;
				Interop.Check((int)Module1.CurveGetEndParam(GetUnmanagedObject(), &param));
				return param;
			}
			set { throw new NotSupportedException(); }
		}
	}
}
