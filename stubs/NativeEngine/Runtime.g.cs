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
        internal static char* getcharp(int a0) => default;
        internal static void operatorDelete(void* a0, uint a1) { }
        internal static int operatorNew(uint a0) => default;
        internal static global::ZcGeCurve2d* pointOnCurve2dCurve(global::ZcGePointOnCurve2d* a0) => default;
        internal static double pointOnCurve2dParameter(global::ZcGePointOnCurve2d* a0) => default;
        internal static global::ZcDbXrecordIterator* xrecIterationCreate(global::ZcDbXrecordIterator* a0, global::ZcDbXrecord* a1) => default;
        internal static int xrecIterationDelete(global::ZcDbXrecordIterator* a0) => default;
        internal static global::resbuf* xrecIterationGet(global::ZcDbXrecordIterator* a0) => default;
        internal static int xrecIterationInsert(global::ZcDbXrecordIterator* a0, global::resbuf* a1) => default;
        internal static void xrecIterationNext(global::ZcDbXrecordIterator* a0) { }
        internal static int xrecIterationSet(global::ZcDbXrecordIterator* a0, global::resbuf* a1) => default;
        internal static short xrecIterationTypeCode(global::ZcDbXrecordIterator* a0) => default;
        internal static bool xrecIterationValid(global::ZcDbXrecordIterator* a0) => default;
        internal static int xrecModAppend(global::ZcDbXrecord* a0, global::resbuf* a1) => default;
        internal static void* ZcDbAlloc(int a0) => default;
        internal static void ZcDbFree(void* a0) { }
        internal static void zcutRelRb(global::resbuf* a0) { }
        internal static unsafe partial class Dbg
        {
            public static bool DetailSymbol_IsOverriddenProperty(global::ZcDbDetailSymbol* a0, global::EvnoTec.ZaldeLix.DatabaseServices.DetailSymbolOverriddenProperty a1) => default;
            public static void DetailViewStyle_SetDatabaseDefaults(global::ZcDbDetailViewStyle* a0, global::ZcDbDatabase* a1) { }
            public static bool SectionSymbol_GetIsHalfSection(global::ZcDbSectionSymbol* a0) => default;
            public static bool SectionSymbol_GetIsViewDirectionLeft(global::ZcDbSectionSymbol* a0) => default;
            public static int SectionSymbol_GetSectionPointCount(global::ZcDbSectionSymbol* a0) => default;
            public static void SectionSymbol_GetSectionPoints(global::ZcDbSectionSymbol* a0, global::ZcGePoint3dArray* a1) { }
            public static int SectionSymbol_RemoveSectionPointAt(global::ZcDbSectionSymbol* a0, int a1) => default;
            public static void SectionSymbol_SetIsHalfSection(global::ZcDbSectionSymbol* a0, bool a1) { }
            public static void SectionSymbol_SetIsViewDirectionLeft(global::ZcDbSectionSymbol* a0, bool a1) { }
            public static int SectionSymbol_SetSectionPoints(global::ZcDbSectionSymbol* a0, global::ZcGePoint3dArray* a1) => default;
            public static double ViewBorder_GetHeight(global::ZcDbViewBorder* a0) => default;
            public static bool ViewBorder_GetIsFirstAngleProjection(global::ZcDbViewBorder* a0) => default;
            public static double ViewBorder_GetRotationAngle(global::ZcDbViewBorder* a0) => default;
            public static double ViewBorder_GetScale(global::ZcDbViewBorder* a0) => default;
            public static uint ViewBorder_GetShadedPPI(global::ZcDbViewBorder* a0) => default;
            public static global::EvnoTec.ZaldeLix.DatabaseServices.SourceType ViewBorder_GetSourceType(global::ZcDbViewBorder* a0) => default;
            public static global::EvnoTec.ZaldeLix.DatabaseServices.ViewStyleType ViewBorder_GetViewStyleType(global::ZcDbViewBorder* a0) => default;
            public static double ViewBorder_GetWidth(global::ZcDbViewBorder* a0) => default;
            public static double ViewSymbol_GetScale(global::ZcDbViewSymbol* a0) => default;
            public static void ViewSymbol_SetScale(global::ZcDbViewSymbol* a0, double a1) { }
        }
        internal static unsafe partial class EventModuleHolder
        {
            public static void delete(void* a0, ulong a1) { }
        }
    }
}
