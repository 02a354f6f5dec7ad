/*
 * Managed wrapper for a native 2D offset curve, with a public Create factory. Curve wraps a
 * pointer taken from this object's own native handle.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeOffsetCurve2d")]
    public sealed class OffsetCurve2d : Curve2d
    {
        internal unsafe ZcGeOffsetCurve2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeOffsetCurve2d*)this.UnmanagedObject.ToPointer();
        }

        protected internal OffsetCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static OffsetCurve2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new OffsetCurve2d(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// Each read builds its result through Curve2d.Create from this object's native pointer,
        /// viewed as the base curve type.
        /// </summary>
        public unsafe Curve2d Curve
        {
            get
            {
                return Curve2d.Create((ZcGeCurve2d*)this.GetUnmanagedObject());
            }
        }
    }
}
