/*
 * Wraps a native point lying on a 3d curve, reading its curve and parameter from the native object
 * through ZcGePointOnCurve3D on each access and testing singularity with Tolerance.Global.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGePointOnCurve3d")]
    public sealed partial class PointOnCurve3d : PointEntity3d
    {
        internal unsafe ZcGePointOnCurve3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGePointOnCurve3d*) this.UnmanagedObject.ToPointer();
        }

        internal PointOnCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static PointOnCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PointOnCurve3d(unmanagedPointer, autoDelete);
        }

        public bool IsSingular()
        {
            // Tolerance.Global is read on every call and passed to the overload that takes a
            // tolerance.
            Tolerance tolerance = Tolerance.Global;
            return this.IsSingular(tolerance);
        }

        public unsafe Curve3d Curve
        {
            get
            {
                // The native curve pointer is passed to Curve3d.Create on every read of this
                // property.
                return Curve3d.Create(ZcGePointOnCurve3D.Curve((ZcGePointOnCurve3d*) this.UnmanagedObject.ToPointer()));
            }
        }

        public unsafe double Parameter
        {
            get
            {
                // Nothing is cached; each read goes to the native object.
                return ZcGePointOnCurve3D.Param((ZcGePointOnCurve3d*) this.UnmanagedObject.ToPointer());
            }
        }
    }
}
