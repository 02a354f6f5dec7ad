using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    /// <summary>
    /// Wraps a native 3D composite curve.
    /// </summary>
    [Wrapper("ZcGeCompositeCurve3d")]
    public sealed class CompositeCurve3d : Curve3d
    {
        internal unsafe ZcGeCompositeCurve3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCompositeCurve3d*)this.UnmanagedObject.ToPointer();
        }

        private CompositeCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Wraps an existing native pointer. autoDelete sets ownership of the native object.
        /// </summary>
        public static CompositeCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CompositeCurve3d(unmanagedPointer, autoDelete);
        }
    }
}
