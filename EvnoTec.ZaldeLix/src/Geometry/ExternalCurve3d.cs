/*
 * Wraps a native external 3d curve as a Curve3d, offering only access to the native object and a
 * factory from a handle.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeExternalCurve3d")]
    public sealed class ExternalCurve3d : Curve3d
    {
        internal unsafe ZcGeExternalCurve3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeExternalCurve3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private protected on a sealed class, so Create is the way other code obtains an
        /// instance.
        /// </summary>
        private protected ExternalCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static ExternalCurve3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ExternalCurve3d(unmanagedPointer, autoDelete);
        }
    }
}
