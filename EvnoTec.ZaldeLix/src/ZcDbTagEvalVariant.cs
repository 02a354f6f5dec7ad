/*
 * 48-byte sequential native-class layout for ZcDbTagEvalVariant with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbTagEvalVariant
{
    private System.Int64 unmngPointer;
}
