/*
 * Sealed internal concrete subclass that lets the assembly create the abstract
 * ObjectContextCollection around a native pointer, passing autoDelete through unchanged.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using System;
    using System.Runtime.InteropServices;

    internal sealed class ImpObjectContextCollection : ObjectContextCollection
    {
        internal ImpObjectContextCollection(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
