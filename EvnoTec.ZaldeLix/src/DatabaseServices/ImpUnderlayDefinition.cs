/*
 * Sealed concrete UnderlayDefinition that adds no behaviour and only wraps an existing native
 * object pointer.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Runtime.InteropServices;

    sealed class ImpUnderlayDefinition : UnderlayDefinition
    {
        /// <summary>
        /// Both arguments go unchanged to the base; autoDelete marshals as one byte.
        /// </summary>
        protected internal ImpUnderlayDefinition(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(
        unmanagedObjPtr, autoDelete)
        {
        }
    }
}
