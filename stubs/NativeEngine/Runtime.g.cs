// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.Runtime
{
    public unsafe partial class Interop
    {
        internal static void CheckNull(global::System.IntPtr a0) { }
        internal static int Dbg;
        internal static int EventModuleHolder;
        internal static char* getcharp(int a0) => default;
        internal static void operatorDelete(void* a0, uint a1) { }
        internal static int operatorNew(uint a0) => default;
        internal static int pointOnCurve2dCurve(global::ZcGePointOnCurve2d* a0) => default;
        internal static double pointOnCurve2dParameter(global::ZcGePointOnCurve2d* a0) => default;
        internal static void ThrowExceptionForErrorStatus(int a0) { }
        internal static global::ZcDbXrecordIterator* xrecIterationCreate(global::ZcDbXrecordIterator* a0, global::ZcDbXrecord* a1) => default;
        internal static int xrecIterationDelete(global::ZcDbXrecordIterator* a0) => default;
        internal static int xrecIterationInsert(global::ZcDbXrecordIterator* a0, global::resbuf* a1) => default;
        internal static void xrecIterationNext(global::ZcDbXrecordIterator* a0) { }
        internal static int xrecIterationSet(global::ZcDbXrecordIterator* a0, global::resbuf* a1) => default;
        internal static short xrecIterationTypeCode(global::ZcDbXrecordIterator* a0) => default;
        internal static bool xrecIterationValid(global::ZcDbXrecordIterator* a0) => default;
        internal static int xrecModAppend(global::ZcDbXrecord* a0, global::resbuf* a1) => default;
        internal static void* ZcDbAlloc(int a0) => default;
        internal static void ZcDbFree(void* a0) { }
        internal static void zcutRelRb(global::resbuf* a0) { }
        internal enum Common {  }
    }
}
