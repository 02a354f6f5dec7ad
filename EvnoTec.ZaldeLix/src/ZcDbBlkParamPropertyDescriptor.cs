/*
 * Partial native-class struct whose declared 112-byte size sets its managed layout.
 */
using EvnoTec.ZaldeLix.Runtime;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 112)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal partial struct ZcDbBlkParamPropertyDescriptor
{
    /// <summary>
    /// Eight bytes, padded to 112.
    /// </summary>
    private System.Int64 unmngPointer;
}
