/*
 * 16-byte sequential native-class layout for ZcDbTagEvalEdgeInfo; its only field is an Int32.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct ZcDbTagEvalEdgeInfo
{
    private System.Int32 unmngPointer;
}
