/*
 * 24-byte sequential native-class layout for ZcDbTagElementEntity with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbTagElementEntity
{
    private System.Int64 unmngPointer;
}
