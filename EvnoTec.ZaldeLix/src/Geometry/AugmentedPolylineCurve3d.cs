/*
 * Managed wrapper for a native augmented 3D polyline, built on the polyline curve wrapper. Create
 * is the public way to build one, because the constructor is protected.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeAugPolyline3d")]
    public sealed class AugmentedPolylineCurve3d : PolylineCurve3d
    {
        internal unsafe ZcGeAugPolyline3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeAugPolyline3d*)this.UnmanagedObject.ToPointer();
        }

        protected AugmentedPolylineCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hands the pointer and autoDelete flag unchanged to the constructor.
        /// </summary>
        public static AugmentedPolylineCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new AugmentedPolylineCurve3d(unmanagedPointer, autoDelete);
        }
    }
}
