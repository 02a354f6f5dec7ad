/*
 * 72-byte sequential native-class layout for ZcDbBlockXYTag with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbBlockXYTag
{
    private System.Int64 unmngPointer;
}
