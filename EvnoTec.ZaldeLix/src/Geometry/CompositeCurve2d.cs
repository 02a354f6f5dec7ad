using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    /// <summary>
    /// Wraps a native 2D composite curve made of chained segments.
    /// </summary>
    [Wrapper("ZcGeCompositeCurve2d")]
    public sealed class CompositeCurve2d : Curve2d
    {
        internal unsafe ZcGeCompositeCurve2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCompositeCurve2d*)this.UnmanagedObject.ToPointer();
        }

        protected internal CompositeCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Wraps an existing native pointer. autoDelete passes ownership to the returned instance.
        /// </summary>
        public static CompositeCurve2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            CompositeCurve2d result;
            result = new CompositeCurve2d(unmanagedPointer, autoDelete);
            return result;
        }
    }
}
