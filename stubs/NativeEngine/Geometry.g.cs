// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.Geometry
{
    public unsafe partial class KnotCollection
    {
        internal static void delete(global::ZcGeKnotVector* a0) { }
        internal static int NativeAppend(global::ZcGeKnotVector* a0, double a1) => default;
        internal static double NativeAt(global::ZcGeKnotVector* a0, int a1) => default;
        internal static bool NativeContains(global::ZcGeKnotVector* a0, double a1) => default;
        internal static void NativeDestroy(global::ZcGeKnotVector* a0) { }
        internal static int NativeGetInterval(global::ZcGeKnotVector* a0, int a1, double a2, global::ZcGeInterval* a3) => default;
        internal static void NativeInsertAt(global::ZcGeKnotVector* a0, int a1, double a2, int a3) { }
        internal static bool NativeIsOn(global::ZcGeKnotVector* a0, double a1) => default;
        internal static int NativeLength(global::ZcGeKnotVector* a0) => default;
        internal static int NativeMultiplicityAt(global::ZcGeKnotVector* a0, int a1) => default;
        internal static global::System.IntPtr NativeNew() => default;
        internal static void NativeRemoveAt(global::ZcGeKnotVector* a0, int a1) { }
        internal static void NativeReverse(global::ZcGeKnotVector* a0) { }
        internal static void NativeSetAt(global::ZcGeKnotVector* a0, int a1, double a2) { }
        internal static void NativeSetLogicalLength(global::ZcGeKnotVector* a0, int a1) { }
        internal static void NativeSetRange(global::ZcGeKnotVector* a0, double a1, double a2) { }
    }
}
