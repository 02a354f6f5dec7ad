/*
 * Wraps a native external surface as a Surface, offering only access to the native object and a
 * factory from a handle.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeExternalSurface")]
    public sealed class ExternalSurface : Surface
    {
        internal unsafe ZcGeExternalSurface* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeExternalSurface*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected on a sealed class, so only code in this class, such as Create, can call it.
        /// </summary>
        protected ExternalSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static ExternalSurface Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ExternalSurface(unmanagedPointer, autoDelete);
        }
    }
}
