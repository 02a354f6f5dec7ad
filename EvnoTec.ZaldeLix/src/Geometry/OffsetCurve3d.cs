/*
 * Wraps a native 3d offset curve as a Curve3d, with a factory from a handle and a Curve property
 * that builds its result through Curve3d.Create.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeOffsetCurve3d")]
    public sealed class OffsetCurve3d : Curve3d
    {
        internal unsafe ZcGeOffsetCurve3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeOffsetCurve3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private, so instances come only from Create.
        /// </summary>
        private OffsetCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Passes the handle and autoDelete flag to the base wrapper unchanged.
        /// </summary>
        public static OffsetCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new OffsetCurve3d(unmanagedPointer, autoDelete);
        }

        public unsafe Curve3d Curve
        {
            get
            {
                return Curve3d.Create((ZcGeCurve3d*) this.GetUnmanagedObject());
            }
        }
    }
}
