/*
 * Wraps a native external bounded surface as a Surface, with no members of its own beyond reaching
 * the native object and creating the wrapper.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeExternalBoundedSurface")]
    public sealed class ExternalBoundedSurface : Surface
    {
        internal unsafe ZcGeExternalBoundedSurface* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeExternalBoundedSurface*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private, so instances come only from Create, which passes the handle and autoDelete flag
        /// through unchanged.
        /// </summary>
        private ExternalBoundedSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static ExternalBoundedSurface Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ExternalBoundedSurface(unmanagedPointer, autoDelete);
        }
    }
}
