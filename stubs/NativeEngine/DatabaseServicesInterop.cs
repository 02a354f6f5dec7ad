// Stand-in for the CAD product's native engine (the host, not part of this project): the native entry
// points that database classes reach as DatabaseServices.Interop.<native class>.<function>, each doing
// nothing and returning the zero value. The class derives from Runtime.Interop, so that Interop.Check
// and the other members read the same inside namespace DatabaseServices.
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public class Interop : EvnoTec.ZaldeLix.Runtime.Interop
    {
        internal static unsafe class ZcDbSweptSurface
        {
            internal static global::ZcDb3dProfile* pathProfile(global::ZcDbSweptSurface* a0) => default;
            internal static global::ZcDb3dProfile* sweepProfile(global::ZcDbSweptSurface* a0) => default;
        }

        internal static unsafe class ZcDbRevolveOptions
        {
            internal static global::ZcDbRevolveOptions* createObject(global::ZcDbRevolveOptions* a0, global::ZcDbRevolveOptions* a1) => default;
            internal static void destroyObject(global::ZcDbRevolveOptions* a0) { }
        }

        internal static unsafe class ZcDbRevolvedSurface
        {
            internal static global::ZcDbEntity* revolveEntity(global::ZcDbRevolvedSurface* a0) => default;
            internal static void getRevolveOptions(global::ZcDbRevolvedSurface* a0, global::ZcDbRevolveOptions* a1) { }
            internal static int setRevolveOptions(global::ZcDbRevolvedSurface* a0, global::ZcDbRevolveOptions* a1) => default;
            internal static global::ZcDb3dProfile* revolveProfile(global::ZcDbRevolvedSurface* a0) => default;
        }

        internal static unsafe class ZcDbSection
        {
            internal static double getSectionPlaneOffset(global::ZcDbSection* a0) => default;
            internal static void setSectionPlaneOffset(global::ZcDbSection* a0, double a1) { }
            internal static bool hasJogs(global::ZcDbSection* a0) => default;
            internal static double getThicknessDepth(global::ZcDbSection* a0) => default;
            internal static void setThicknessDepth(global::ZcDbSection* a0, double a1) { }
            internal static bool isSlice(global::ZcDbSection* a0) => default;
            internal static void setIsSlice(global::ZcDbSection* a0, bool a1) { }
            internal static double height(global::ZcDbSection* a0, int a1) => default;
            internal static void setHeight(global::ZcDbSection* a0, int a1, double a2) { }
            internal static int numVertices(global::ZcDbSection* a0) => default;
            internal static int getVertex(global::ZcDbSection* a0, int a1, global::ZcGePoint3d* a2) => default;
            internal static int setVertex(global::ZcDbSection* a0, int a1, global::ZcGePoint3d* a2) => default;
            internal static int addVertex(global::ZcDbSection* a0, int a1, global::ZcGePoint3d* a2) => default;
            internal static int removeVertex(global::ZcDbSection* a0, int a1) => default;
        }

        internal static class ClrNotImplementedStub
        {
            internal static int SmartBlockReferenceProperty_GetPropertyTypeCode(long a0) => default;
            internal static bool SmartBlockReferenceProperty_GetReadOnly(long a0) => default;
            internal static bool SmartBlockReferenceProperty_GetShow(long a0) => default;
            internal static int SmartBlockReferenceProperty_GetUnitsType(long a0) => default;
            internal static void SmartBlockReferenceProperty_SetValue(object a0, long a1) { }
        }
    }
}
