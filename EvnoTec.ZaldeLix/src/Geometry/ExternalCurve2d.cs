/*
 * Wraps an existing native external 2D curve. Create is the public way to get an instance, and it
 * passes the raw pointer and the autoDelete flag unchanged to the Curve2d base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeExternalCurve2d")]
    public sealed class ExternalCurve2d : Curve2d
    {
        /// <summary>
        /// Returns a null pointer when this equals null as a DisposableWrapper, and otherwise the
        /// stored handle cast to the native type.
        /// </summary>
        internal unsafe ZcGeExternalCurve2d* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper)(object)this)
            {
                return (ZcGeExternalCurve2d*)(void*)((IntPtr)0);
            }
            return (ZcGeExternalCurve2d*)(void*)UnmanagedObject;
        }

        private protected ExternalCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static ExternalCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new ExternalCurve2d(unmanagedPointer, autoDelete);
        }
    }
}
