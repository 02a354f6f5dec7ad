/*
 * 72-byte sequential native-class layout for ZcDbBlockLinearParameter with one private Int64
 * field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbBlockLinearParameter
{
    private System.Int64 unmngPointer;
}
