// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    internal static unsafe partial class ImpDbEntity { }
    internal static unsafe partial class ImpDbObject { }
    internal static unsafe partial class ImpMethods
    {
        public static void delete_ZcDbDynBlockReferencePropertyArray(global::ZcDbDynBlockReferencePropertyArray* a0) { }
        public static void delete(global::ZcDbArray_GraphNode_* a0) { }
        public static void delete(global::ZcDbDynBlockReferencePropertyArray* a0) { }
        public static void deleteZcRxClass(global::ZcRxClass* a0) { }
        public static void ZcDbArray_GraphNode__append(global::ZcDbArray_GraphNode_* a0, global::ZcDbGraphNode* a1) { }
        public static global::System.IntPtr ZcDbArray_GraphNode__at(global::ZcDbArray_GraphNode_* a0, int a1) => default;
        public static void ZcDbArray_GraphNode__insertAt(global::ZcDbArray_GraphNode_* a0, int a1, global::ZcDbGraphNode* a2) { }
        public static void ZcDbArray_GraphNode__remove(global::ZcDbArray_GraphNode_* a0, int a1) { }
        public static void ZcDbArray_GraphNode__setAt(global::ZcDbArray_GraphNode_* a0, int a1, global::ZcDbGraphNode* a2) { }
        public static void ZcDbArray_GraphNode_n(global::ZcDbArray_GraphNode_* a0) { }
        public static bool ZcDbBlockTableRecordIterator_done(global::ZcDbBlockTableRecordIterator* a0) => default;
        public static int ZcDbBlockTableRecordIterator_getEntityId(global::ZcDbBlockTableRecordIterator* a0, global::ZcDbObjectId* a1) => default;
        public static void ZcDbBlockTableRecordIterator_start(global::ZcDbBlockTableRecordIterator* a0, bool a1, bool a2) { }
        public static void ZcDbBlockTableRecordIterator_step(global::ZcDbBlockTableRecordIterator* a0, bool a1, bool a2) { }
    }
    public unsafe partial class MLeader
    {
        internal static int NativeMText(global::ZcDbMLeader* a0) => default;
        internal static int NativeSetMText(global::ZcDbMLeader* a0, global::ZcDbMText* a1) => default;
    }
    public unsafe partial class MLeaderStyle
    {
        internal static bool NativeExtendLeaderToText(global::ZcDbMLeaderStyle* a0) => default;
        internal static void NativeSetExtendLeaderToText(global::ZcDbMLeaderStyle* a0, bool a1) { }
        internal static int NativeSetTextAttachmentType(global::ZcDbMLeaderStyle* a0, int a1, int a2) => default;
        internal static global::EvnoTec.ZaldeLix.DatabaseServices.TextAttachmentType NativeTextAttachmentType(global::ZcDbMLeaderStyle* a0, int a1) => default;
    }
    public unsafe partial class Mline
    {
        internal static global::EvnoTec.ZaldeLix.DatabaseServices.MlineJustification NativeJustification(global::ZcDbMline* a0) => default;
        internal static void NativeSetJustification(global::ZcDbMline* a0, sbyte a1) { }
    }
    public unsafe partial class MlineStyle
    {
        internal static char* NativeDescription(global::ZcDbMlineStyle* a0) => default;
        internal static int NativeElementCount(global::ZcDbMlineStyle* a0) => default;
        internal static int NativeFillColor(global::ZcDbMlineStyle* a0) => default;
        internal static void NativeGetElementAt(global::ZcDbMlineStyle* a0, int a1, double* a2, global::ZcCmColor* a3, global::ZcDbObjectId* a4) { }
        internal static char* NativeName(global::ZcDbMlineStyle* a0) => default;
        internal static void NativeRemoveElementAt(global::ZcDbMlineStyle* a0, int a1) { }
        internal static void NativeReset(global::ZcDbMlineStyle* a0) { }
        internal static void NativeSet(global::ZcDbMlineStyle* a0, global::ZcDbMlineStyle* a1, bool a2) { }
        internal static void NativeSetFillColor(global::ZcDbMlineStyle* a0, global::ZcCmColor* a1) { }
    }
    internal static unsafe partial class NativeAttribute
    {
        public static int GetFieldLength(global::ZcDbAttribute* a0) => default;
        public static bool GetLockPositionInBlock(global::ZcDbAttribute* a0) => default;
        public static bool IsConstant(global::ZcDbAttribute* a0) => default;
        public static bool IsInvisible(global::ZcDbAttribute* a0) => default;
        public static bool IsMTextAttribute(global::ZcDbAttribute* a0) => default;
        public static bool IsPreset(global::ZcDbAttribute* a0) => default;
        public static bool IsVerifiable(global::ZcDbAttribute* a0) => default;
        public static int SetFieldLength(global::ZcDbAttribute* a0, ushort a1) => default;
        public static int SetInvisible(global::ZcDbAttribute* a0, bool a1) => default;
        public static int SetLockPositionInBlock(global::ZcDbAttribute* a0, bool a1) => default;
    }
    internal static unsafe partial class NativeHeap
    {
        public static void OperatorDelete(global::ZcDbLoftOptions* a0, ulong a1) { }
        public static global::ZcDbLoftOptions* OperatorNew(ulong a0) => default;
    }
    internal static unsafe partial class NativeMethods
    {
        public static void Assign(global::ZcGiMarbleTexture* a0, global::ZcGiMarbleTexture* a1) { }
        public static void delete(global::ZcDbPointCloudClassificationColorRamp* a0, ulong a1) { }
        public static void delete(global::ZcDbPointCloudColorRamp* a0, ulong a1) { }
        public static void Delete(void* a0, int a1) { }
        public static void DestroyPointCloudClassificationColorRamp(global::ZcDbPointCloudClassificationColorRamp* a0) { }
        public static void DestroyPointCloudColorRamp(global::ZcDbPointCloudColorRamp* a0) { }
        public static void DestroySmartBlockPropertyArray(global::NativeSmartBlockPropertyArray* a0, int a1) { }
        public static void GenerateUsageData(global::ZcDbLayerTable* a0) { }
        public static global::EvnoTec.ZaldeLix.DatabaseServices.GeomapResolution GetActiveResolution(global::ZcDbGeoMap* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.TypeOfCoordinates GetCoordType(global::ZcDbGeoLocation* a0) => default;
        public static double GetExposure(global::ZcGiPhotographicExposureParameters* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.GISLayerType GetGISLayerType(global::ZcDbGISLayerGroup* a0) => default;
        public static double GetHeight(global::ZcDbGeoMap* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.UnitsValue GetHorizontalUnits(global::ZcDbGeoLocation* a0) => default;
        public static double GetHorizontalUnitsScale(global::ZcDbGeoLocation* a0) => default;
        public static double GetImageHeight(global::ZcDbGeoMap* a0) => default;
        public static int GetImageVertices(global::ZcDbGeoMap* a0, global::ZcGePoint3dArray* a1) => default;
        public static double GetImageWidth(global::ZcDbGeoMap* a0) => default;
        public static uint GetLOD(global::ZcDbGeoMap* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.GeomapType GetMapType(global::ZcDbGeoMap* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.MapLayerType GetMapType(global::ZcDbGISMapLayer* a0) => default;
        public static double GetNorthDirection(global::ZcDbGeoLocation* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.UnitsValue GetVerticalUnits(global::ZcDbGeoLocation* a0) => default;
        public static double GetVerticalUnitsScale(global::ZcDbGeoLocation* a0) => default;
        public static double GetWhitePoint(global::ZcGiPhotographicExposureParameters* a0) => default;
        public static double GetWidth(global::ZcDbGeoMap* a0) => default;
        public static int GisLayerCount(global::ZcDbGISLayerGroup* a0) => default;
        public static bool HasUnreconciledLayers(global::ZcDbLayerTable* a0) => default;
        public static bool IsOutOfDate(global::ZcDbGeoMap* a0) => default;
        public static bool IsReverseYAxis(global::ZcDbGISMapLayer* a0) => default;
        public static bool IsWithAnnotation(global::ZcDbGISMapLayer* a0) => default;
        public static int Move(global::ZcDbGISLayerGroup* a0, int a1, int a2) => default;
        public static bool Ole2FrameGetAutoOutputQuality(global::ZcDbOle2Frame* a0) => default;
        public static int Ole2FrameSetAutoOutputQuality(global::ZcDbOle2Frame* a0, bool a1) => default;
        public static void OperatorDelete(global::ZcCmColor* a0, int a1) { }
        public static global::ZcCmColor* OperatorNew(int a0) => default;
        public static void PointCloudClassificationColorRampSetFrom(global::ZcDbPointCloudClassificationColorRamp* a0, global::ZcDbPointCloudClassificationColorRamp* a1) { }
        public static void PointCloudClassificationColorRampSetVisibility(global::ZcDbPointCloudClassificationColorRamp* a0, int a1, bool a2) { }
        public static bool PointCloudClassificationColorRampVisibility(global::ZcDbPointCloudClassificationColorRamp* a0, int a1) => default;
        public static void PointCloudColorRampSetFrom(global::ZcDbPointCloudColorRamp* a0, global::ZcDbPointCloudColorRamp* a1) { }
        public static void PointCloudColorRampSetVisibility(global::ZcDbPointCloudColorRamp* a0, int a1, bool a2) { }
        public static bool PointCloudColorRampVisibility(global::ZcDbPointCloudColorRamp* a0, int a1) => default;
        public static int RemoveAt(global::ZcDbGISLayerGroup* a0, uint a1) => default;
        public static void SetCoordType(global::ZcDbGeoLocation* a0, global::ZcDbGeoLocation.TypeOfCoordinates a1) { }
        public static void SetExposure(global::ZcGiPhotographicExposureParameters* a0, double a1) { }
        public static void SetHorizontalUnits(global::ZcDbGeoLocation* a0, global::EvnoTec.ZaldeLix.ZcDb.UnitsValue a1) { }
        public static void SetHorizontalUnitsScale(global::ZcDbGeoLocation* a0, double a1) { }
        public static void SetLogicalLength(global::ZcGiLineTypeArray* a0, int a1) { }
        public static int SetMapType(global::ZcDbGeoMap* a0, global::ZcGeoMapType a1) => default;
        public static void SetMinMaxLevel(global::ZcDbGISMapLayer* a0, int a1, int a2) { }
        public static int SetResolution(global::ZcDbGeoMap* a0, global::ZcGeoMapResolution a1) => default;
        public static void SetVerticalUnits(global::ZcDbGeoLocation* a0, global::EvnoTec.ZaldeLix.ZcDb.UnitsValue a1) { }
        public static void SetVerticalUnitsScale(global::ZcDbGeoLocation* a0, double a1) { }
        public static void SetWhitePoint(global::ZcGiPhotographicExposureParameters* a0, double a1) { }
        public static void SetWithAnnotation(global::ZcDbGISMapLayer* a0, bool a1) { }
        public static bool SurfaceTrimInfoIsCurve(global::ZcDbSurfaceTrimInfo* a0) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.SurfaceTrimInfo.TrimRelation SurfaceTrimInfoRelation(global::ZcDbSurfaceTrimInfo* a0) => default;
        public static void SurfaceTrimInfoSetRelation(global::ZcDbSurfaceTrimInfo* a0, global::ZcDbSurfaceTrimInfo.TrimRelation a1) { }
        public static void SurfaceTrimInfoSetToolBodyId(global::ZcDbSurfaceTrimInfo* a0, global::ZcDbCompoundObjectId* a1) { }
        public static global::ZcCmColor* TextEditorSelectionColor(global::ZcDbTextEditorSelectionBase* a0, global::ZcCmColor* a1) => default;
        public static global::EvnoTec.ZaldeLix.DatabaseServices.TextEditorSelectionbase.FlowAlign TextEditorSelectionFlowAlign(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static double TextEditorSelectionHeight(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionInputSpecialChar(global::ZcDbTextEditorSelectionBase* a0, char a1) => default;
        public static int TextEditorSelectionInsertColumnBreak(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionInsertImportedText(global::ZcDbTextEditorSelectionBase* a0, global::ZcDbTextEditorSelectionBase.InsertTextType a1, void* a2) => default;
        public static int TextEditorSelectionInsertSymbol(global::ZcDbTextEditorSelectionBase* a0, char a1, global::Charset a2) => default;
        public static bool TextEditorSelectionIsBold(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static bool TextEditorSelectionIsItalic(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static bool TextEditorSelectionIsOverline(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static bool TextEditorSelectionIsStrikethrough(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static bool TextEditorSelectionIsUnderline(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionLanguage(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static double TextEditorSelectionMaxObliqueAngle() => default;
        public static double TextEditorSelectionMaxTrackingFactor() => default;
        public static double TextEditorSelectionMaxWidthScale() => default;
        public static double TextEditorSelectionMinObliqueAngle() => default;
        public static double TextEditorSelectionMinTrackingFactor() => default;
        public static double TextEditorSelectionMinWidthScale() => default;
        public static double TextEditorSelectionObliqueAngle(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionSetColor(global::ZcDbTextEditorSelectionBase* a0, global::ZcCmColor* a1) => default;
        public static int TextEditorSelectionSetFlowAlign(global::ZcDbTextEditorSelectionBase* a0, global::ZcDbTextEditorSelectionBase.FlowAlign a1) => default;
        public static int TextEditorSelectionSetHeight(global::ZcDbTextEditorSelectionBase* a0, double a1) => default;
        public static int TextEditorSelectionSetLanguage(global::ZcDbTextEditorSelectionBase* a0, global::Charset a1) => default;
        public static int TextEditorSelectionSetObliqueAngle(global::ZcDbTextEditorSelectionBase* a0, double a1) => default;
        public static int TextEditorSelectionSetTrackingFactor(global::ZcDbTextEditorSelectionBase* a0, double a1) => default;
        public static int TextEditorSelectionSetWidthScale(global::ZcDbTextEditorSelectionBase* a0, double a1) => default;
        public static int TextEditorSelectionToggleBold(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionToggleItalic(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionToggleOverline(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionToggleStrikethrough(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static int TextEditorSelectionToggleUnderline(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static double TextEditorSelectionTrackingFactor(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static double TextEditorSelectionWidthScale(global::ZcDbTextEditorSelectionBase* a0) => default;
        public static bool UpdateMapImageBits(global::ZcDbGeoMap* a0, bool a1) => default;
    }
    internal static unsafe partial class NativeRXObjectMethods
    {
        public static int DictionaryGetAt(global::ZcDbDictionary* a0, char* a1, global::ZcDbObjectId* a2) => default;
        public static bool DictionaryHas(global::ZcDbDictionary* a0, char* a1) => default;
        public static bool DictionaryIsTreatElementsAsHard(global::ZcDbDictionary* a0) => default;
        public static int DictionaryNewIterator(global::ZcDbDictionary* a0) => default;
        public static int DictionaryNumEntries(global::ZcDbDictionary* a0) => default;
        public static int DictionaryRemove(global::ZcDbDictionary* a0, char* a1, global::ZcDbObjectId* a2) => default;
        public static int DictionarySetAt(global::ZcDbDictionary* a0, char* a1, global::ZcDbObject* a2, global::ZcDbObjectId* a3) => default;
        public static void DictionarySetTreatElementsAsHard(global::ZcDbDictionary* a0, bool a1) { }
    }
    public unsafe partial class ObjectSnapContext
    {
        internal global::ZcDbEntity* PickedObject_Get(ref global::ObjectSnapContext_Params a0) => default;
    }
    public unsafe partial class ObjectSnapInfo
    {
        internal global::Point3d_Params* SnapPoints_Get(ref global::ObjectSnapInfo_Params a0) => default;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct OdMgDwgFiler { }
    internal static unsafe partial class OverruleWrapper
    {
        public static int SetAttributes(global::ZcGiDrawableOverrule* a0, global::ZcGiDrawable* a1, global::ZcGiDrawableTraits* a2) => default;
        public static void SetIdFilter(global::NativeDrawableOverrule* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
        public static void SetIdFilter(global::NativeSubentityOverrule* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
        public static void SetIdFilter(global::NativeTransformOverrule* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
        public static void ViewportDraw(global::ZcGiDrawableOverrule* a0, global::ZcGiDrawable* a1, global::ZcGiViewportDraw* a2) { }
        public static int ViewportDrawLogicalFlags(global::ZcGiDrawableOverrule* a0, global::ZcGiDrawable* a1, global::ZcGiViewportDraw* a2) => default;
        public static bool WorldDraw(global::ZcGiDrawableOverrule* a0, global::ZcGiDrawable* a1, global::ZcGiWorldDraw* a2) => default;
    }
    internal static unsafe partial class UnsafeNativeMethods
    {
        internal static unsafe partial class ZcDbArc
        {
            public static double GetEndAngle(global::ZcDbArc* a0) => default;
            public static double GetRadius(global::ZcDbArc* a0) => default;
            public static double GetStartAngle(global::ZcDbArc* a0) => default;
            public static double Getthickness(global::ZcDbArc* a0) => default;
            public static void SetEndAngle(global::ZcDbArc* a0, double a1) { }
            public static void SetRadius(global::ZcDbArc* a0, double a1) { }
            public static void SetStartAngle(global::ZcDbArc* a0, double a1) { }
            public static void Setthickness(global::ZcDbArc* a0, double a1) { }
        }
        internal static unsafe partial class ZcDbAttributeDefinition
        {
            public static bool Getconstant(global::ZcDbAttributeDefinition* a0) => default;
            public static int GetfieldLength(global::ZcDbAttributeDefinition* a0) => default;
            public static bool Getinvisible(global::ZcDbAttributeDefinition* a0) => default;
            public static bool GetisMTextAttributeDefinition(global::ZcDbAttributeDefinition* a0) => default;
            public static bool GetlockPositionInBlock(global::ZcDbAttributeDefinition* a0) => default;
            public static bool Getpreset(global::ZcDbAttributeDefinition* a0) => default;
            public static char* Getprompt(global::ZcDbAttributeDefinition* a0) => default;
            public static char* Gettag(global::ZcDbAttributeDefinition* a0) => default;
            public static bool Getverifiable(global::ZcDbAttributeDefinition* a0) => default;
            public static int Setconstant(global::ZcDbAttributeDefinition* a0, bool a1) => default;
            public static int SetfieldLength(global::ZcDbAttributeDefinition* a0, ushort a1) => default;
            public static int Setinvisible(global::ZcDbAttributeDefinition* a0, bool a1) => default;
            public static int SetlockPositionInBlock(global::ZcDbAttributeDefinition* a0, bool a1) => default;
            public static int Setpreset(global::ZcDbAttributeDefinition* a0, bool a1) => default;
            public static int Setverifiable(global::ZcDbAttributeDefinition* a0, bool a1) => default;
        }
        internal static unsafe partial class ZcDbBlockReference
        {
            public static int AttributeCount(global::ZcDbBlockReference* a0) => default;
            public static int CreateAttributeIterator(global::ZcDbBlockReference* a0) => default;
        }
        internal static unsafe partial class ZcDbObjectIterator
        {
            public static bool Done(global::ZcDbObjectIterator* a0) => default;
            public static void ObjectId(global::ZcDbObjectIterator* a0, global::ZcDbObjectId* a1) { }
            public static void Step(global::ZcDbObjectIterator* a0, bool a1, bool a2) { }
        }
        internal static unsafe partial class ZcPolyFaceMesh
        {
            public static global::System.IntPtr CreateVertexIterator(global::ZcDbPolyFaceMesh* a0) => default;
        }
        internal static unsafe partial class ZcPolygonMesh
        {
            public static global::System.IntPtr CreateVertexIterator(global::ZcDbPolygonMesh* a0) => default;
        }
        internal static unsafe partial class ZcPolyline2d
        {
            public static global::System.IntPtr CreateVertexIterator(global::ZcDb2dPolyline* a0) => default;
        }
        internal static unsafe partial class ZcPolyline3d
        {
            public static global::System.IntPtr CreateVertexIterator(global::ZcDb3dPolyline* a0) => default;
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgDimensionStyleOverrule { }
}
