/*
 * Managed wrapper for a native 2D cubic spline curve, built on the 2D spline entity wrapper.
 * Create is the public factory over the private constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCubicSplineCurve2d")]
    public sealed class CubicSplineCurve2d : SplineEntity2d
    {
        internal unsafe ZcGeCubicSplineCurve2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCubicSplineCurve2d*)this.UnmanagedObject.ToPointer();
        }

        private CubicSplineCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Passes the pointer and autoDelete flag unchanged.
        /// </summary>
        public static CubicSplineCurve2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CubicSplineCurve2d(unmanagedPointer, autoDelete);
        }
    }
}
