/*
 * 16-byte sequential native-class layout for ZcDbBlockParamValueSet with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbBlockParamValueSet
{
    private System.Int64 unmngPointer;
}
