/*
 * Sealed concrete UnderlayReference that adds no behaviour and only wraps an existing native
 * object pointer.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Runtime.InteropServices;

    sealed class ImpUnderlayReference : UnderlayReference
    {
        /// <summary>
        /// The pointer and autoDelete flag go straight to the base constructor; the flag marshals
        /// as one byte.
        /// </summary>
        protected internal ImpUnderlayReference(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(
        unmanagedObjPtr, autoDelete)
        {
        }
    }
}
