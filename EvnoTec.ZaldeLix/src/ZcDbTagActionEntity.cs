/*
 * 24-byte sequential native-class layout for ZcDbTagActionEntity with one private Int64 field.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbTagActionEntity
{
    private System.Int64 unmngPointer;
}
