/*
 * Managed wrapper for a native point bound to a 2D curve. Curve asks the native side for the curve
 * pointer and wraps it through Curve2d.Create on every read. Parameter reads the point's parameter
 * on that curve straight from native code.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGePointOnCurve2d")]
    public sealed class PointOnCurve2d : PointEntity2d
    {
        internal unsafe ZcGePointOnCurve2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePointOnCurve2d*)this.UnmanagedObject.ToPointer();
        }

        protected internal PointOnCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static PointOnCurve2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PointOnCurve2d(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// Each read makes a fresh call to Curve2d.Create, so repeated reads are not cached here.
        /// </summary>
        public unsafe Curve2d Curve
        {
            get
            {
                return Curve2d.Create(Interop.pointOnCurve2dCurve(this.GetUnmanagedObject()));
            }
        }

        public unsafe double Parameter
        {
            get
            {
                return Interop.pointOnCurve2dParameter(this.GetUnmanagedObject());
            }
        }
    }
}
