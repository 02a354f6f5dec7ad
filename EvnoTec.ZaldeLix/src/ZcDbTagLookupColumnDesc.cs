/*
 * 16-byte sequential native-class layout for ZcDbTagLookupColumnDesc with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbTagLookupColumnDesc
{
    private System.Int64 unmngPointer;
}
