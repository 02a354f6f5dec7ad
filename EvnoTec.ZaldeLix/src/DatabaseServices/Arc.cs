using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbArc")]
	public class Arc : Curve
	{
		/// <summary>
		/// Wraps an existing native arc; autoDelete decides who frees the native object.
		/// </summary>
		protected internal Arc(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbArc* GetUnmanagedObject()
		{
			return (ZcDbArc*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		/// <summary>
		///	  Gets and sets the ending angle.
		/// </summary>
		public unsafe double EndAngle
		{
			get
			{
				return UnsafeNativeMethods.ZcDbArc.GetEndAngle(GetUnmanagedObject());
			}
			set
			{
				UnsafeNativeMethods.ZcDbArc.SetEndAngle(GetUnmanagedObject(), value);
			}
		}

		/// <summary>
		///	  Reads the length of the arc.
		/// </summary>
		public double Length
		{
			// Arc length is radius times swept angle in radians, e.g. radius 2 over 1.5 rad gives
			// 3.
			get
			{
				return TotalAngle * Radius;
			}
		}

		/// <summary>
		///	  Gets and sets the arc's radius.
		/// </summary>
		public unsafe double Radius
		{
			get
			{
				return UnsafeNativeMethods.ZcDbArc.GetRadius(GetUnmanagedObject());
			}
			set
			{
				UnsafeNativeMethods.ZcDbArc.SetRadius(GetUnmanagedObject(), value);
			}
		}

		/// <summary>
		///	  Gets and sets the starting angle.
		/// </summary>
		public unsafe double StartAngle
		{
			get
			{
				return UnsafeNativeMethods.ZcDbArc.GetStartAngle(GetUnmanagedObject());
			}
			set
			{
				UnsafeNativeMethods.ZcDbArc.SetStartAngle(GetUnmanagedObject(), value);
			}
		}

		/// <summary>
		///	  Gets and sets the thickness.
		/// </summary>
		public unsafe double Thickness
		{
			get
			{
				return UnsafeNativeMethods.ZcDbArc.Getthickness(GetUnmanagedObject());
			}
			set
			{
				UnsafeNativeMethods.ZcDbArc.Setthickness(GetUnmanagedObject(), value);
			}
		}

		/// <summary>
		///	  Reads the total angle of the arc. This is the curve length
		///	  divided by the radius of the arc.
		/// </summary>
		public unsafe double TotalAngle
		{
			// Angles are in radians and read straight from the native arc on every call.
			get
			{
				double num = UnsafeNativeMethods.ZcDbArc.GetEndAngle(GetUnmanagedObject()) - UnsafeNativeMethods.ZcDbArc.GetStartAngle(GetUnmanagedObject());
				// When the end angle is below the start angle, the arc passes through angle 0.
				// Adding full turns gives the swept angle, e.g. start 5, end 1: 1 - 5 = -4, then
				// -4 + 2π ≈ 2.283.
				if (num < 0.0)
				{
					do
					{
						num += 6.2831853071795862;
					}
					while (num < 0.0);
				}
				if (num > 6.2831853071795862)
				{
					do
					{
						num -= 12.566370614359172;
					}
					while (num > 6.2831853071795862);
				}
				return num;
			}
		}
	}
}
