/*
 * Managed wrapper for a native 3D cubic spline curve, built on the 3D spline entity wrapper.
 * Create is the public factory over the private constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCubicSplineCurve3d")]
    public sealed class CubicSplineCurve3d : SplineEntity3d
    {
        internal unsafe ZcGeCubicSplineCurve3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCubicSplineCurve3d*)this.UnmanagedObject.ToPointer();
        }

        private CubicSplineCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Passes the pointer and autoDelete flag unchanged.
        /// </summary>
        public static CubicSplineCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CubicSplineCurve3d(unmanagedPointer, autoDelete);
        }
    }
}
