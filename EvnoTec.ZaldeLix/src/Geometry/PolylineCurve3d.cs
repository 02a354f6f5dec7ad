/*
 * Managed wrapper for a native 3D polyline, built on the 3D spline entity wrapper. The class is
 * left unsealed so AugmentedPolylineCurve3d can derive from it, and Create is the public factory.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGePolyline3d")]
    public class PolylineCurve3d : SplineEntity3d
    {
        internal unsafe ZcGePolyline3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePolyline3d*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// private protected lets only subclasses in this assembly call it.
        /// </summary>
        private protected PolylineCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static PolylineCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PolylineCurve3d(unmanagedPointer, autoDelete);
        }
    }
}
