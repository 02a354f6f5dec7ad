/*
 * 24-byte sequential layout marked as a native C++ class, holding one private Int64; the attribute
 * sets the size, not the field.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// OdMgDynamicLinkerReactor
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct OdMgDynamicLinkerReactor
    {
        private System.Int64 unmngPointer;
    }
}
