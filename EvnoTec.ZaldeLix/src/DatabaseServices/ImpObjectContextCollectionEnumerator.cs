/*
 * Sealed internal subclass of ObjectContextCollectionEnumerator whose only member passes the
 * native pointer and autoDelete flag to the base constructor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    internal sealed class ImpObjectContextCollectionEnumerator : ObjectContextCollectionEnumerator
    {
        internal ImpObjectContextCollectionEnumerator(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
