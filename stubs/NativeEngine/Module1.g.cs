// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal unsafe partial class Module1
{
    internal static void LayerTableRecordColor(global::ZcDbLayerTableRecord* a0, global::ZcCmColor* a1) { }
    internal static int LayerTableRecordLineWeight(global::ZcDbLayerTableRecord* a0) => default;
    internal static global::ZcDbObjectId LayerTableRecordLinetypeObjectId(global::ZcDbLayerTableRecord* a0) => default;
    internal static global::ZcDbObjectId LayerTableRecordPlotStyleNameId(global::ZcDbLayerTableRecord* a0) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemoveColorOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemoveLineWeightOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemoveLinetypeOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemovePlotStyleOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemoveTransparencyOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordRemoveViewportOverrides(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetColorOverride(global::ZcDbLayerTableRecord* a0, global::ZcCmColor* a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetLineWeightOverride(global::ZcDbLayerTableRecord* a0, int a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetLinetypeOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetPlotStyleNameIdOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetPlotStyleNameOverride(global::ZcDbLayerTableRecord* a0, char* a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus LayerTableRecordSetTransparencyOverride(global::ZcDbLayerTableRecord* a0, int a1, global::ZcDbObjectId a2) => default;
    internal static int LayerTableRecordTransparency(global::ZcDbLayerTableRecord* a0) => default;
    internal static int LayerTableRecordTransparencyOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1, bool a2) => default;
    internal static int LayerTableRecordTransparencyOverride(global::ZcDbLayerTableRecord* a0, global::ZcDbObjectId a1, bool* a2) => default;
    internal static int LinkedTableDataCellState(global::ZcDbLinkedTableData* a0, int a1, int a2) => default;
    internal static int LinkedTableDataNumColumns(global::ZcDbLinkedTableData* a0) => default;
    internal static int LinkedTableDataNumRows(global::ZcDbLinkedTableData* a0) => default;
    internal static bool LoftOptionsAlignDirection(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsArcLengthParam(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsClosed(global::ZcDbLoftOptions* a0) => default;
    internal static double LoftOptionsDraftEnd(global::ZcDbLoftOptions* a0) => default;
    internal static double LoftOptionsDraftEndMag(global::ZcDbLoftOptions* a0) => default;
    internal static double LoftOptionsDraftStart(global::ZcDbLoftOptions* a0) => default;
    internal static double LoftOptionsDraftStartMag(global::ZcDbLoftOptions* a0) => default;
    internal static global::ZcDbLoftOptions* LoftOptionsNewCopy(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsNoTwist(global::ZcDbLoftOptions* a0) => default;
    internal static int LoftOptionsNormalOption(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsRuled(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsSimplify(global::ZcDbLoftOptions* a0) => default;
    internal static bool LoftOptionsVirtualGuide(global::ZcDbLoftOptions* a0) => default;
    internal static int RevolveOptionsCheckRevolveCurve(global::ZcDbRevolveOptions* a0, global::ZcDbEntity* a1, global::ZcGePoint3d* a2, global::ZcGeVector3d* a3, bool* a4, bool* a5, bool* a6, bool a7) => default;
    internal static bool RevolveOptionsCloseToAxis(global::ZcDbRevolveOptions* a0) => default;
    internal static double RevolveOptionsDraftAngle(global::ZcDbRevolveOptions* a0) => default;
    internal static global::ZcDbRevolveOptions* RevolveOptionsNew() => default;
    internal static global::ZcDbRevolveOptions* RevolveOptionsNewCopy(global::ZcDbRevolveOptions* a0) => default;
    internal static double RevolveOptionsTwistAngle(global::ZcDbRevolveOptions* a0) => default;
    internal static int SweepOptionsAlign(global::ZcDbSweepOptions* a0) => default;
    internal static double SweepOptionsAlignAngle(global::ZcDbSweepOptions* a0) => default;
    internal static bool SweepOptionsAlignStart(global::ZcDbSweepOptions* a0) => default;
    internal static bool SweepOptionsBank(global::ZcDbSweepOptions* a0) => default;
    internal static void SweepOptionsBasePoint(global::ZcDbSweepOptions* a0, global::ZcGePoint3d* a1) { }
    internal static bool SweepOptionsCheckIntersections(global::ZcDbSweepOptions* a0) => default;
    internal static double SweepOptionsDraftAngle(global::ZcDbSweepOptions* a0) => default;
    internal static double SweepOptionsEndDraftDist(global::ZcDbSweepOptions* a0) => default;
    internal static global::ZcDbSweepOptions* SweepOptionsNewCopy(global::ZcDbSweepOptions* a0) => default;
    internal static void SweepOptionsPathEntityTransform(global::ZcDbSweepOptions* a0, global::ZcGeMatrix3d* a1) { }
    internal static double SweepOptionsScaleFactor(global::ZcDbSweepOptions* a0) => default;
    internal static double SweepOptionsStartDraftDist(global::ZcDbSweepOptions* a0) => default;
    internal static void SweepOptionsSweepEntityTransform(global::ZcDbSweepOptions* a0, global::ZcGeMatrix3d* a1) { }
    internal static double SweepOptionsTwistAngle(global::ZcDbSweepOptions* a0) => default;
    internal static global::Zc3PointAngleConstraint* Zc3PointAngleConstraintCreate(int a0) => default;
    internal static global::ZcVerticalConstraint* ZcVerticalConstraintCreate() => default;
    internal static int _atexit_m(delegate*<void> a0) => default;
    internal static int* _errno() => default;
    internal static void _invalid_parameter_noinfo() { }
    internal static void ActionsToEvaluateCallbackDelete(global::ZcDbActionsToEvaluateCallback* a0) { }
    internal static void ActionsToEvaluateCallbackNeedsToEvaluate(global::ZcDbActionsToEvaluateCallback* a0, global::ZcDbObjectId* a1, int a2, bool a3) { }
    internal static void Assoc2dConstraintCallbackDelete(global::ZcDbAssoc2dConstraintCallback* a0) { }
    internal static void AssocActionBodyEvaluateOverride(global::ZcDbAssocSurfaceActionBody* a0) { }
    internal static void AssocArrayGetActionBody(global::ZcDbObjectId* a0, global::ZcDbObjectId* a1) { }
    internal static int AssocCompoundActionParamParamAtIndex(global::ZcDbAssocCompoundActionParam* a0, int a1, global::ZcDbObjectId* a2) => default;
    internal static double AssocDimDependencyBodyEntityMeasurement(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* a0) => default;
    internal static void AssocDimDependencyBodyEvaluate(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* a0) { }
    internal static char* AssocDimDependencyBodyGetEntityText(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* a0) => default;
    internal static bool AssocDimDependencyBodyIsEntityAttachmentChanged(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* a0) => default;
    internal static int AssocDimDependencyBodySetEntityText(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBody* a0, char* a1) => default;
    internal static void AssocEvaluationCallbackBeginActionEvaluation(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0, global::ZcDbAssocAction* a1) { }
    internal static void AssocEvaluationCallbackBeginActionEvaluationUsingObject(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0, global::ZcDbAssocAction* a1, global::System.IntPtr a2, bool a3, bool a4, global::ZcDbObject* a5) { }
    internal static bool AssocEvaluationCallbackCancelActionEvaluation(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0) => default;
    internal static void AssocEvaluationCallbackDelete(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0) { }
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.AssocDraggingState AssocEvaluationCallbackDraggingState(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0) => default;
    internal static void AssocEvaluationCallbackEndActionEvaluation(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0, global::ZcDbAssocAction* a1) { }
    internal static void AssocEvaluationCallbackEndActionEvaluationUsingObject(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0, global::ZcDbAssocAction* a1, global::System.IntPtr a2, global::ZcDbObject* a3) { }
    internal static void AssocEvaluationCallbackSetActionEvaluationErrorStatus(global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a0, global::ZcDbAssocAction* a1, int a2, global::System.IntPtr a3, global::ZcDbObject* a4, void* a5) { }
    internal static void AssocObjectTransactionClose(global::ZcDbObject* a0) { }
    internal static bool AssocPersSubentIdIsNull(global::EvnoTec.ZaldeLix.ZcDbAssocPersSubentId* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.SubentityType AssocPersSubentIdSubentType(global::EvnoTec.ZaldeLix.ZcDbAssocPersSubentId* a0, global::ZcDbEntity* a1) => default;
    internal static bool AssocVariableCallbackCanBeErased(global::ZcDbAssocVariableCallback* a0, global::ZcDbAssocVariable* a1) => default;
    internal static void AssocVariableCallbackRelease(global::ZcDbAssocVariableCallback* a0) { }
    internal static char* AssocVariableCallbackValidateNameAndExpression(global::ZcDbAssocVariableCallback* a0, global::ZcDbAssocVariable* a1, char* a2, char* a3) => default;
    internal static void AutoConstrainEvaluationCallbackDelete(global::ZcAutoConstrainEvaluationCallback* a0) { }
    internal static void BlockInsertionPointsHook(bool a0) { }
    internal static int BlockReferenceGeometryExtentsBestFit(global::ZcDbBlockReference* a0, global::ZcDbExtents* a1, global::ZcGeMatrix3d* a2) => default;
    internal static int BlockTableRecordNewIterator(global::ZcDbBlockTableRecord* a0, global::ZcDbBlockTableRecordIterator** a1, bool a2, bool a3) => default;
    internal static bool c5ObjIdIsEqualTo(global::ZcDbStub* a0, global::ZcDbStub* a1) => default;
    internal static void CompositeFilteredBlockIteratorNext(global::ZcDbCompositeFilteredBlockIterator* a0, global::ZcDbObjectId* a1) { }
    internal static void CompositeFilteredBlockIteratorStart(global::ZcDbCompositeFilteredBlockIterator* a0) { }
    internal static global::System.IntPtr CreateManagedObjectPeer(char* a0, global::System.IntPtr a1) => default;
    internal static global::ZcGeCurve2d* Curve2dArrayAt(global::km* a0, int a1) => default;
    internal static void Curve2dArrayInsertAt(global::km* a0, int a1, global::ZcGeCurve2d* a2) { }
    internal static int Curve2dArrayLength(global::km* a0) => default;
    internal static global::System.IntPtr Curve2dArrayNew() => default;
    internal static void Curve2dArrayRemoveAt(global::km* a0, int a1) { }
    internal static void Curve2dArraySetAt(global::km* a0, int a1, global::ZcGeCurve2d* a2) { }
    internal static void Curve2dArraySetLogicalLength(global::km* a0, int a1) { }
    internal static global::ZcGeCurve3d* Curve3dArrayAt(global::NativeCurve3dArray* a0, int a1) => default;
    internal static void Curve3dArrayInsertAt(global::NativeCurve3dArray* a0, int a1, global::ZcGeCurve3d* a2) { }
    internal static int Curve3dArrayLength(global::NativeCurve3dArray* a0) => default;
    internal static void Curve3dArrayRemoveAt(global::NativeCurve3dArray* a0, int a1) { }
    internal static void Curve3dArraySetAt(global::NativeCurve3dArray* a0, int a1, global::ZcGeCurve3d* a2) { }
    internal static void Curve3dArraySetLogicalLength(global::NativeCurve3dArray* a0, int a1) { }
    internal static int CurveCreateFromGeCurve(global::ZcGeCurve3d* a0, global::ZcDbCurve** a1, global::ZcGeVector3d* a2, global::ZcGeTol* a3) => default;
    internal static int CurveCreateFromGeCurve(global::ZcGeCurve3d* a0, global::ZcDbCurve** a1, void* a2, global::ZcGeTol* a3) => default;
    internal static int CurveGetEndParam(global::ZcDbCurve* a0, double* a1) => default;
    internal static int CurveGetGeCurve(global::ZcDbCurve* a0, global::ZcGeCurve3d** a1, global::ZcGeTol* a2) => default;
    internal static int CurveGetStartParam(global::ZcDbCurve* a0, double* a1) => default;
    internal static int CurveSetFromGeCurve(global::ZcDbCurve* a0, global::ZcGeCurve3d* a1, global::ZcGeVector3d* a2, global::ZcGeTol* a3) => default;
    internal static int CurveSetFromGeCurve(global::ZcDbCurve* a0, global::ZcGeCurve3d* a1, void* a2, global::ZcGeTol* a3) => default;
    internal static int DatabaseEvaluateFields(global::ZcDbDatabase* a0, int a1, char* a2, int* a3, int* a4) => default;
    internal static int DatabaseSaveAs(global::ZcDbDatabase* a0, char* a1, int a2, int a3, bool a4, int a5) => default;
    internal static void DataCellArrayAppend(global::ip* a0, global::ZcDbDataCell* a1) { }
    internal static void DataCellArrayInsertAt(global::ip* a0, int a1, global::ZcDbDataCell* a2) { }
    internal static void DataCellArrayRemoveAt(global::ip* a0, int a1) { }
    internal static void DataCellArraySetAt(global::ip* a0, int a1, global::ZcDbDataCell* a2) { }
    internal static void DataCellArraySetLogicalLength(global::ip* a0, int a1) { }
    internal static global::System.IntPtr DataCellCopy(global::ZcDbDataCell* a0) => default;
    internal static bool DataCellEquals(global::ZcDbDataCell* a0, global::ZcDbDataCell* a1) => default;
    internal static bool DbDictionaryIteratorDone(global::ZcDbDictionaryIterator* a0) => default;
    internal static char* DbDictionaryIteratorName(global::ZcDbDictionaryIterator* a0) => default;
    internal static void DbDictionaryIteratorNext(global::ZcDbDictionaryIterator* a0, bool a1) { }
    internal static void DbDictionaryIteratorObjectId(global::ZcDbDictionaryIterator* a0, global::ZcDbObjectId* a1) { }
    internal static int DbObjectCancel(global::ZcDbObject* a0) => default;
    internal static int DbObjectClose(global::ZcDbObject* a0) => default;
    internal static int DbObjectCloseAndPage(global::ZcDbObject* a0, bool a1) => default;
    internal static int DbObjectDowngradeToNotify(global::ZcDbObject* a0, bool a1) => default;
    internal static int DbObjectGetField(global::ZcDbObject* a0, char* a1, global::ZcDbObjectId* a2) => default;
    internal static bool DbObjectIsCancelling(global::ZcDbObject* a0) => default;
    internal static bool DbObjectIsTransactionResident(global::ZcDbObject* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.DuplicateRecordCloning DbObjectMergeStyle(global::ZcDbObject* a0) => default;
    internal static int DbObjectRemoveField(global::ZcDbObject* a0, char* a1, global::ZcDbObjectId* a2) => default;
    internal static int DbObjectSetField(global::ZcDbObject* a0, char* a1, global::ZcDbField* a2, global::ZcDbObjectId* a3) => default;
    internal static void DbObjectSetMergeStyle(global::ZcDbObject* a0, int a1) { }
    internal static global::System.IntPtr DbObjectTransientReactorAt(global::ZcDbObject* a0, int a1) => default;
    internal static int DbObjectTransientReactorCount(global::ZcDbObject* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.TextHorizontalMode DBTextHorizontalMode(global::ZcDbText* a0) => default;
    internal static int DBTextSetHorizontalMode(global::ZcDbText* a0, int a1) => default;
    internal static int DBTextSetVerticalMode(global::ZcDbText* a0, int a1) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.TextVerticalMode DBTextVerticalMode(global::ZcDbText* a0) => default;
    internal static void delete(global::ZcDbVoidPtrArray* a0) { }
    internal static void delete(long a0, ulong a1) { }
    internal static void delete(void* a0, int a1) { }
    internal static void delete(void* a0, ulong a1) { }
    internal static int DimAssocAddToDimensionReactor(global::ZcDbDimAssoc* a0, bool a1) => default;
    internal static int DimAssocPost(global::ZcDbDimAssoc* a0, global::ZcDbObjectId* a1, global::ZcDbObjectId* a2, bool a3) => default;
    internal static int DimAssocRemoveAssociativity(global::ZcDbDimAssoc* a0, bool a1) => default;
    internal static int DimAssocRemovePointRef(global::ZcDbDimAssoc* a0, bool a1) => default;
    internal static int DimAssocUpdateDimension(global::ZcDbDimAssoc* a0, bool a1, bool a2) => default;
    internal static global::System.IntPtr DimDataPtrArrayAt(global::ZcDbDimDataPtrArray* a0, int a1) => default;
    internal static int DimDataPtrArrayLength(global::ZcDbDimDataPtrArray* a0) => default;
    internal static int DimensionDimalttz(global::ZcDbDimension* a0) => default;
    internal static int DimensionDimaltz(global::ZcDbDimension* a0) => default;
    internal static char* DimensionDimapost(global::ZcDbDimension* a0) => default;
    internal static int DimensionDimazin(global::ZcDbDimension* a0) => default;
    internal static double DimensionDimcen(global::ZcDbDimension* a0) => default;
    internal static char* DimensionDimpost(global::ZcDbDimension* a0) => default;
    internal static int DimensionDimtzin(global::ZcDbDimension* a0) => default;
    internal static int DimensionDimzin(global::ZcDbDimension* a0) => default;
    internal static int DimensionSetDimalttz(global::ZcDbDimension* a0, int a1) => default;
    internal static int DimensionSetDimaltz(global::ZcDbDimension* a0, int a1) => default;
    internal static int DimensionSetDimapost(global::ZcDbDimension* a0, char* a1) => default;
    internal static int DimensionSetDimazin(global::ZcDbDimension* a0, int a1) => default;
    internal static int DimensionSetDimcen(global::ZcDbDimension* a0, double a1) => default;
    internal static int DimensionSetDimpost(global::ZcDbDimension* a0, char* a1) => default;
    internal static int DimensionSetDimtzin(global::ZcDbDimension* a0, int a1) => default;
    internal static int DimensionSetDimzin(global::ZcDbDimension* a0, int a1) => default;
    internal static global::System.IntPtr DisplayStyleCopy(global::ZcGiDisplayStyle* a0) => default;
    internal static void DistantLightTraits2GetLampColor(global::ZcGiDistantLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static double DistantLightTraits2GetPhysicalIntensity(global::ZcGiDistantLightTraits2* a0) => default;
    internal static void DistantLightTraits2SetLampColor(global::ZcGiDistantLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static void DistantLightTraits2SetPhysicalIntensity(global::ZcGiDistantLightTraits2* a0, double a1) { }
    internal static double DoubleArrayAt(global::ZcGeDoubleArray* a0, int a1) => default;
    internal static int dummyString() => default;
    internal static void DynamicLinkerReactorAddEvent(global::ZcMgDynamicLinkerReactor* a0, int a1) { }
    internal static global::ZcMgDynamicLinkerReactor* DynamicLinkerReactorCreate(global::ZcRxDynamicLinker* a0, global::System.IntPtr a1) => default;
    internal static void DynamicLinkerReactorRemoveEvent(global::ZcMgDynamicLinkerReactor* a0, int a1) { }
    internal static global::System.IntPtr EdgeStyleCopy(global::ZcGiEdgeStyle* a0) => default;
    internal static int EntityGetGeomExtents(global::ZcDbEntity* a0, global::ZcDbExtents* a1) => default;
    internal static int EntityGetSubentPathsAtGsMarker(global::ZcDbEntity* a0, int a1, global::System.IntPtr a2, global::ZcGePoint3d* a3, global::ZcGeMatrix3d* a4, global::ZcDbObjectId* a5, int a6, global::ZcDbFullSubentPath** a7, int* a8) => default;
    internal static global::System.IntPtr FaceStyleCopy(global::ZcGiFaceStyle* a0) => default;
    internal static int FieldChildCount(global::ZcDbField* a0) => default;
    internal static global::System.IntPtr FieldGetChild(global::ZcDbField* a0, int a1) => default;
    internal static char* FieldGetFieldCode(global::ZcDbField* a0, int a1) => default;
    internal static void FieldResultSetEvaluationStatus(global::ZcFdFieldResult* a0, int a1, int a2, char* a3) { }
    internal static void FieldResultSetFieldValue(global::ZcFdFieldResult* a0, global::resbuf* a1) { }
    internal static int FieldSetData(global::ZcDbField* a0, char* a1, global::resbuf* a2, bool a3) => default;
    internal static int FieldSetFieldCode(global::ZcDbField* a0, char* a1, int a2, int a3, global::ZcDbField** a4) => default;
    internal static bool FileDependencyInfoAffectsGraphics(global::ZcFileDependencyInfo* a0) => default;
    internal static void FileDependencyInfoDelete(global::ZcFileDependencyInfo* a0) { }
    internal static char* FileDependencyInfoFeature(global::ZcFileDependencyInfo* a0) => default;
    internal static char* FileDependencyInfoFileName(global::ZcFileDependencyInfo* a0) => default;
    internal static int FileDependencyInfoFileSize(global::ZcFileDependencyInfo* a0) => default;
    internal static char* FileDependencyInfoFingerprintGuid(global::ZcFileDependencyInfo* a0) => default;
    internal static char* FileDependencyInfoFoundPath(global::ZcFileDependencyInfo* a0) => default;
    internal static char* FileDependencyInfoFullFileName(global::ZcFileDependencyInfo* a0) => default;
    internal static int FileDependencyInfoIndex(global::ZcFileDependencyInfo* a0) => default;
    internal static bool FileDependencyInfoIsModified(global::ZcFileDependencyInfo* a0) => default;
    internal static int FileDependencyInfoReferenceCount(global::ZcFileDependencyInfo* a0) => default;
    internal static int FileDependencyInfoTimeStamp(global::ZcFileDependencyInfo* a0) => default;
    internal static char* FileDependencyInfoVersionGuid(global::ZcFileDependencyInfo* a0) => default;
    internal static int FileDependencyManagerGetEntryByIndex(global::ZcFileDependencyManager* a0, int a1, global::ZcFileDependencyInfo** a2, bool a3) => default;
    internal static int FileDependencyManagerGetEntryByName(global::ZcFileDependencyManager* a0, char* a1, char* a2, global::ZcFileDependencyInfo** a3, bool a4) => default;
    internal static string FindFullPathName(string a0) => default;
    internal static global::HRSRC__* FindResourceW(global::HINSTANCE__* a0, ulong a1, long a2) => default;
    internal static void FullSubentPathAppendId(global::ZcDbFullSubentPath* a0, global::System.IntPtr a1) { }
    internal static global::System.IntPtr FullSubentPathAt(global::ZcDbFullSubentPath* a0, int a1) => default;
    internal static global::System.IntPtr FullSubentPathIdAt(global::ZcDbFullSubentPath* a0, int a1) => default;
    internal static int FullSubentPathIdCount(global::ZcDbFullSubentPath* a0) => default;
    internal static global::System.IntPtr FullSubentPathIndex(global::ZcDbFullSubentPath* a0) => default;
    internal static void FullSubentPathSetSubent(global::ZcDbFullSubentPath* a0, int a1, global::System.IntPtr a2) { }
    internal static void FullSubentPathsFree(global::ZcDbFullSubentPath* a0) { }
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.SubentityType FullSubentPathType(global::ZcDbFullSubentPath* a0) => default;
    internal static global::System.IntPtr GeCircularArc2dGetTangent(global::ZcGeCircArc2d* a0, global::ZcGePoint2d* a1, global::ZcGeTol* a2) => default;
    internal static int GeCircularArc2dIntersectWith(global::ZcGeCircArc2d* a0, global::ZcGeLinearEnt2d* a1, global::ZcGePoint2d** a2, global::ZcGeTol* a3) => default;
    internal static int GeCircularArc2dIntersectWithArc(global::ZcGeCircArc2d* a0, global::ZcGeCircArc2d* a1, global::ZcGePoint2d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeCircularArc2dIsInside(global::ZcGeCircArc2d* a0, global::ZcGePoint2d* a1, global::ZcGeTol* a2) => default;
    internal static int GeCircularArc3dClosestPointToPlane(global::ZcGeCircArc3d* a0, global::ZcGePlanarEnt* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static global::System.IntPtr GeCircularArc3dGetTangent(global::ZcGeCircArc3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static int GeCircularArc3dIntersectWithArc(global::ZcGeCircArc3d* a0, global::ZcGeCircArc3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static int GeCircularArc3dIntersectWithLine(global::ZcGeCircArc3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static int GeCircularArc3dIntersectWithPlane(global::ZcGeCircArc3d* a0, global::ZcGePlanarEnt* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeCircularArc3dIsInside(global::ZcGeCircArc3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static int GeCircularArc3dProjectedIntersectWith(global::ZcGeCircArc3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeVector3d* a2, global::ZcGePoint3d** a3, global::ZcGeTol* a4) => default;
    internal static int GeConeIntersectWith(global::ZcGeCone* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeConeIsClosed(global::ZcGeCone* a0, global::ZcGeTol* a1) => default;
    internal static double GeCurve3dGetArea(global::ZcGeCurve3d* a0, double a1, double a2, global::ZcGeTol* a3) => default;
    internal static global::System.IntPtr GeCurve3dGetNormalPoint(global::ZcGeCurve3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static global::System.IntPtr GeCurve3dGetOrthoProjectEntity(global::ZcGeCurve3d* a0, global::ZcGePlane* a1, global::ZcGeTol* a2) => default;
    internal static double GeCurve3dGetParameterOf(global::ZcGeCurve3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static global::System.IntPtr GeCurve3dGetProjectedClosestPointTo(global::ZcGeCurve3d* a0, global::ZcGePoint3d* a1, global::ZcGeVector3d* a2, global::ZcGeTol* a3) => default;
    internal static int GeCurve3dGetProjectedClosestPointTo(global::ZcGeCurve3d* a0, global::ZcGePointOnCurve3d*** a1, global::ZcGeCurve3d* a2, global::ZcGeVector3d* a3, global::ZcGeTol* a4) => default;
    internal static global::System.IntPtr GeCurve3dGetProjectedEntity(global::ZcGeCurve3d* a0, global::ZcGePlane* a1, global::ZcGeVector3d* a2, global::ZcGeTol* a3) => default;
    internal static int GeCurve3dGetTrimmedOffset(global::ZcGeCurve3d* a0, global::ZcGeCurve3d*** a1, double a2, global::ZcGeVector3d* a3, int a4, global::ZcGeTol* a5) => default;
    internal static bool GeCurve3dIsClosed(global::ZcGeCurve3d* a0, global::ZcGeTol* a1) => default;
    internal static bool GeCurve3dIsCoplanarWith(global::ZcGeCurve3d* a0, global::ZcGeCurve3d* a1, global::ZcGePlane** a2, global::ZcGeTol* a3) => default;
    internal static bool GeCurve3dIsDegenerate(global::ZcGeCurve3d* a0, global::ZcGeEntity3d** a1, global::ZcGeTol* a2) => default;
    internal static bool GeCurve3dIsLinear(global::ZcGeCurve3d* a0, global::ZcGeLine3d** a1, global::ZcGeTol* a2) => default;
    internal static bool GeCurve3dIsOn(global::ZcGeCurve3d* a0, double a1, global::ZcGeTol* a2) => default;
    internal static bool GeCurve3dIsOn(global::ZcGeCurve3d* a0, global::ZcGePoint3d* a1, double* a2, global::ZcGeTol* a3) => default;
    internal static bool GeCurve3dIsOn(global::ZcGeCurve3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GeCurve3dIsPlanar(global::ZcGeCurve3d* a0, global::ZcGePlane** a1, global::ZcGeTol* a2) => default;
    internal static global::System.IntPtr GeCurveBoundaryCopy(global::ZcGeCurveBoundary* a0) => default;
    internal static void GeCurveBoundarySet(global::ZcGeCurveBoundary* a0, int a1, global::ZcGeEntity3d** a2, global::ZcGeCurve2d** a3, bool a4, bool a5) { }
    internal static void GeCurveCurveInt2dSet(global::ZcGeCurveCurveInt2d* a0, global::ZcGeCurve2d* a1, global::ZcGeCurve2d* a2, global::ZcGeInterval* a3, global::ZcGeInterval* a4, global::ZcGeTol* a5) { }
    internal static void GeCurveCurveInt2dSet(global::ZcGeCurveCurveInt2d* a0, global::ZcGeCurve2d* a1, global::ZcGeCurve2d* a2, void* a3, void* a4, global::ZcGeTol* a5) { }
    internal static void GeCurveCurveInt3dSet(global::ZcGeCurveCurveInt3d* a0, global::ZcGeCurve3d* a1, global::ZcGeCurve3d* a2, global::ZcGeInterval* a3, global::ZcGeInterval* a4, global::ZcGeVector3d* a5, global::ZcGeTol* a6) { }
    internal static void GeCurveCurveInt3dSet(global::ZcGeCurveCurveInt3d* a0, global::ZcGeCurve3d* a1, global::ZcGeCurve3d* a2, void* a3, void* a4, global::ZcGeVector3d* a5, global::ZcGeTol* a6) { }
    internal static int GeCylinderIntersectWith(global::ZcGeCylinder* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeCylinderIsClosed(global::ZcGeCylinder* a0, global::ZcGeTol* a1) => default;
    internal static int GeEllipticalArc2dIntersectWith(global::ZcGeEllipArc2d* a0, global::ZcGeLinearEnt2d* a1, global::ZcGePoint2d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeEllipticalArc2dIsCircular(global::ZcGeEllipArc2d* a0, global::ZcGeTol* a1) => default;
    internal static bool GeEllipticalArc2dIsInside(global::ZcGeEllipArc2d* a0, global::ZcGePoint2d* a1, global::ZcGeTol* a2) => default;
    internal static int GeEllipticalArc3dClosestPointToPlane(global::ZcGeEllipArc3d* a0, global::ZcGePlanarEnt* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static int GeEllipticalArc3dIntersectWithLine(global::ZcGeEllipArc3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static int GeEllipticalArc3dIntersectWithPlane(global::ZcGeEllipArc3d* a0, global::ZcGePlanarEnt* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeEllipticalArc3dIsCircular(global::ZcGeEllipArc3d* a0, global::ZcGeTol* a1) => default;
    internal static bool GeEllipticalArc3dIsInside(global::ZcGeEllipArc3d* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static int GeEllipticalArc3dProjectedIntersectWith(global::ZcGeEllipArc3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeVector3d* a2, global::ZcGePoint3d** a3, global::ZcGeTol* a4) => default;
    internal static global::System.IntPtr GeEntity2dCopy(global::ZcGeEntity2d* a0) => default;
    internal static global::System.IntPtr GeEntity3dCopy(global::ZcGeEntity3d* a0) => default;
    internal static char* GeEntityClassName(void* a0) => default;
    internal static void GeFreeArray(double* a0) { }
    internal static void GeFreeArray(global::ZcGeCurve3d** a0) { }
    internal static void GeFreeArray(global::ZcGePoint2d* a0) { }
    internal static void GeFreeArray(global::ZcGePoint3d* a0) { }
    internal static void GeFreeArray(global::ZcGePointOnCurve3d** a0) { }
    internal static global::System.IntPtr GeIntervalNew() => default;
    internal static int GeLinearEntity3dIntersectWith(global::ZcGeLinearEnt3d* a0, global::ZcGePoint3d** a1, global::ZcGeLinearEnt3d* a2, global::ZcGeTol* a3) => default;
    internal static int GeLinearEntity3dIntersectWith(global::ZcGeLinearEnt3d* a0, global::ZcGePoint3d** a1, global::ZcGePlanarEnt* a2, global::ZcGeTol* a3) => default;
    internal static bool GeLinearEntity3dIsColinearTo(global::ZcGeLinearEnt3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GeLinearEntity3dIsOn(global::ZcGeLinearEnt3d* a0, global::ZcGePlane* a1, global::ZcGeTol* a2) => default;
    internal static bool GeLinearEntity3dIsParallelTo(global::ZcGeLinearEnt3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GeLinearEntity3dIsParallelTo(global::ZcGeLinearEnt3d* a0, global::ZcGePlanarEnt* a1, global::ZcGeTol* a2) => default;
    internal static bool GeLinearEntity3dIsPerpendicularTo(global::ZcGeLinearEnt3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GeLinearEntity3dIsPerpendicularTo(global::ZcGeLinearEnt3d* a0, global::ZcGePlanarEnt* a1, global::ZcGeTol* a2) => default;
    internal static global::System.IntPtr GeLinearEntity3dOverlap(global::ZcGeLinearEnt3d* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static int GeLinearEntity3dProjectedIntersectWith(global::ZcGeLinearEnt3d* a0, global::ZcGePoint3d** a1, global::ZcGeLinearEnt3d* a2, global::ZcGeVector3d* a3, global::ZcGeTol* a4) => default;
    internal static double GeLineSeg2dLength(global::ZcGeLineSeg2d* a0, double a1, double a2, global::ZcGeTol* a3) => default;
    internal static global::System.IntPtr GenericTextureNew() => default;
    internal static int GeNurbCurve2dC1Discontinuities(global::ZcGeNurbCurve2d* a0, double** a1, global::ZcGeTol* a2) => default;
    internal static int GeNurbCurve2dG1Discontinuities(global::ZcGeNurbCurve2d* a0, double** a1, global::ZcGeTol* a2) => default;
    internal static void GeNurbCurve2dSetFitData(global::ZcGeNurbCurve2d* a0, global::ZcGePoint2dArray* a1, global::ZcGeVector2d* a2, global::ZcGeVector2d* a3, global::ZcGeTol* a4) { }
    internal static int GeNurbCurve3dC1Discontinuities(global::ZcGeNurbCurve3d* a0, double** a1, global::ZcGeTol* a2) => default;
    internal static int GeNurbCurve3dG1Discontinuities(global::ZcGeNurbCurve3d* a0, double** a1, global::ZcGeTol* a2) => default;
    internal static void GeNurbCurve3dSetFitData(global::ZcGeNurbCurve3d* a0, global::ZcGePoint3dArray* a1, global::ZcGeVector3d* a2, global::ZcGeVector3d* a3, global::ZcGeTol* a4) { }
    internal static void GeNurbCurve3dSetFitDataOfDegree(global::ZcGeNurbCurve3d* a0, int a1, global::ZcGePoint3dArray* a2, global::ZcGeTol* a3) { }
    internal static void GeNurbCurve3dSetFitDataWithKnots(global::ZcGeNurbCurve3d* a0, global::ZcGeKnotVector* a1, global::ZcGePoint3dArray* a2, global::ZcGeVector3d* a3, global::ZcGeVector3d* a4, global::ZcGeTol* a5, bool a6) { }
    internal static void GeNurbSurfaceSet(global::ZcGeNurbSurface* a0, int a1, int a2, int a3, int a4, int a5, int a6, global::ZcGePoint3dArray* a7, double* a8, int a9, global::ZcGeKnotVector* a10, global::ZcGeKnotVector* a11, global::ZcGeTol* a12) { }
    internal static int GePlanarEntityClosestPointToLinearEntity(global::ZcGePlanarEnt* a0, global::ZcGePoint3d** a1, global::ZcGeLinearEnt3d* a2, global::ZcGeTol* a3) => default;
    internal static int GePlanarEntityClosestPointToPlanarEntity(global::ZcGePlanarEnt* a0, global::ZcGePoint3d** a1, global::ZcGePlanarEnt* a2, global::ZcGeTol* a3) => default;
    internal static int GePlanarEntityIntersectWith(global::ZcGePlanarEnt* a0, global::ZcGePoint3d** a1, global::ZcGeLinearEnt3d* a2, global::ZcGeTol* a3) => default;
    internal static bool GePlanarEntityIsCoplanarTo(global::ZcGePlanarEnt* a0, global::ZcGePlanarEnt* a1, global::ZcGeTol* a2) => default;
    internal static bool GePlanarEntityIsParallelTo(global::ZcGePlanarEnt* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GePlanarEntityIsParallelTo(global::ZcGePlanarEnt* a0, global::ZcGePlanarEnt* a1, global::ZcGeTol* a2) => default;
    internal static bool GePlanarEntityIsPerpendicularTo(global::ZcGePlanarEnt* a0, global::ZcGeLinearEnt3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GePlanarEntityIsPerpendicularTo(global::ZcGePlanarEnt* a0, global::ZcGePlanarEnt* a1, global::ZcGeTol* a2) => default;
    internal static bool GePointOnCurve3dIsSingular(global::ZcGePointOnCurve3d* a0, global::ZcGeTol* a1) => default;
    internal static int GeSphereIntersectWith(global::ZcGeSphere* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static bool GeSphereIsClosed(global::ZcGeSphere* a0, global::ZcGeTol* a1) => default;
    internal static int GeSplineEnt2dContinuityAtKnot(global::ZcGeSplineEnt2d* a0, int a1, global::ZcGeTol* a2) => default;
    internal static int GeSplineEnt3dContinuityAtKnot(global::ZcGeSplineEnt3d* a0, int a1, global::ZcGeTol* a2) => default;
    internal static void GeSurfaceClosestPointTo(global::ZcGeSurface* a0, global::ZcGePoint3d* a1, global::ZcGePoint3d* a2, global::ZcGeTol* a3) { }
    internal static double GeSurfaceDistanceTo(global::ZcGeSurface* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static global::System.IntPtr GeSurfaceGetClosestPointTo(global::ZcGeSurface* a0, global::ZcGePoint3d* a1, global::ZcGeTol* a2) => default;
    internal static bool GeSurfaceIsClosedInU(global::ZcGeSurface* a0, global::ZcGeTol* a1) => default;
    internal static bool GeSurfaceIsClosedInV(global::ZcGeSurface* a0, global::ZcGeTol* a1) => default;
    internal static bool GeSurfaceIsOn(global::ZcGeSurface* a0, global::ZcGePoint3d* a1, global::ZcGePoint2d* a2, global::ZcGeTol* a3) => default;
    internal static void GeSurfaceParameterOf(global::ZcGeSurface* a0, global::ZcGePoint2d* a1, global::ZcGePoint3d* a2, global::ZcGeTol* a3) { }
    internal static void* getAppId(bool a0, global::System.Reflection.Assembly a1) => default;
    internal static int GeTorusIntersectWith(global::ZcGeTorus* a0, global::ZcGeLinearEnt3d* a1, global::ZcGePoint3d** a2, global::ZcGeTol* a3) => default;
    internal static global::System.IntPtr GiContextDatabase(global::ZcGiContext* a0) => default;
    internal static bool GiContextIsBoundaryClipping(global::ZcGiContext* a0) => default;
    internal static bool GiContextIsPlotGeneration(global::ZcGiContext* a0) => default;
    internal static bool GiContextIsPostScriptOut(global::ZcGiContext* a0) => default;
    internal static bool GiGdiDrawObjectDraw(global::ZcGiGdiDrawObject* a0, void* a1, int a2, int a3, int a4, int a5) => default;
    internal static int GiGdiDrawObjectHeight(global::ZcGiGdiDrawObject* a0) => default;
    internal static int GiGdiDrawObjectWidth(global::ZcGiGdiDrawObject* a0) => default;
    internal static void GiGlyphSetLocation(global::ZcGiGlyph* a0, global::ZcGePoint3d* a1) { }
    internal static global::System.IntPtr GiRasterImageConvert(global::ZcGiRasterImage* a0, bool a1, double a2, double a3, double a4, int a5, bool a6, bool a7, bool a8) => default;
    internal static object GiVariantAsBoolean(global::ZcGiVariant* a0) => default;
    internal static int GiVariantAsColor(global::ZcGiVariant* a0) => default;
    internal static object GiVariantAsDouble(global::ZcGiVariant* a0) => default;
    internal static object GiVariantAsInt(global::ZcGiVariant* a0) => default;
    internal static char* GiVariantAsString(global::ZcGiVariant* a0) => default;
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.VariantType GiVariantType(global::ZcGiVariant* a0) => default;
    internal static int GradientBackgroundColorBottomGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundColorBottomSet(global::ZcGiGradientBackgroundTraits* a0, int a1) { }
    internal static int GradientBackgroundColorMiddleGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundColorMiddleSet(global::ZcGiGradientBackgroundTraits* a0, int a1) { }
    internal static int GradientBackgroundColorTopGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundColorTopSet(global::ZcGiGradientBackgroundTraits* a0, int a1) { }
    internal static double GradientBackgroundHeightGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundHeightSet(global::ZcGiGradientBackgroundTraits* a0, double a1) { }
    internal static double GradientBackgroundHorizonGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundHorizonSet(global::ZcGiGradientBackgroundTraits* a0, double a1) { }
    internal static double GradientBackgroundRotationGet(global::ZcGiGradientBackgroundTraits* a0) => default;
    internal static void GradientBackgroundRotationSet(global::ZcGiGradientBackgroundTraits* a0, double a1) { }
    internal static bool GraphIsXrefGraph(global::ZcDbGraph* a0) => default;
    internal static global::jp* GripDataManagedHandle(global::ZcDbGripData* a0) => default;
    internal static void GripDataPtrArrayAppend(global::ZcDbGripDataPtrArray* a0, global::ZcDbGripData* a1) { }
    internal static global::ZcDbGripData* GripDataPtrArrayAt(global::ZcDbGripDataPtrArray* a0, int a1) => default;
    internal static int GripDataPtrArrayLength(global::ZcDbGripDataPtrArray* a0) => default;
    internal static void GripDataPtrArrayRemoveAt(global::ZcDbGripDataPtrArray* a0, int a1) { }
    internal static void GripDataPtrArraySetLogicalLength(global::ZcDbGripDataPtrArray* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorGroundPlaneFarGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorGroundPlaneFarSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorGroundPlaneNearGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorGroundPlaneNearSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorSkyHorizonGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorSkyHorizonSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorSkyZenithGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorSkyZenithSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorUndergroundAzimuthGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorUndergroundAzimuthSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static int GroundPlaneBackgroundColorUndergroundHorizonGet(global::ZcGiGroundPlaneBackgroundTraits* a0) => default;
    internal static void GroundPlaneBackgroundColorUndergroundHorizonSet(global::ZcGiGroundPlaneBackgroundTraits* a0, int a1) { }
    internal static global::System.IntPtr GsViewClone(global::ZcGsView* a0, bool a1, bool a2) => default;
    internal static void GsViewEnableDefaultLighting(global::ZcGsView* a0, bool a1, int a2) { }
    internal static void GsViewGetNumPixelsInUnitSquare(global::ZcGsView* a0, global::ZcGePoint3d* a1, global::ZcGePoint2d* a2, bool a3) { }
    internal static void GsViewGetViewport(global::ZcGsView* a0, int* a1, int* a2, int* a3, int* a4) { }
    internal static void GsViewSetView(global::ZcGsView* a0, global::ZcGePoint3d* a1, global::ZcGePoint3d* a2, global::ZcGeVector3d* a3, double a4, double a5, int a6) { }
    internal static int HostApplicationServicesFindFile(global::ZcDbHostApplicationServices* a0, char** a1, char* a2, global::ZcDbDatabase* a3, int a4) => default;
    internal static void hqb(global::br* a0, int a1) { }
    internal static void hqh(global::bo* a0, int a1) { }
    internal static int hqw(global::br* a0, void** a1, int a2) => default;
    internal static global::br* hqx(global::br* a0, int a1, void** a2) => default;
    internal static int hra(global::bo* a0, global::ZcDbObjectId* a1, int a2) => default;
    internal static global::bo* hrb(global::bo* a0, int a1, global::ZcDbObjectId* a2) => default;
    internal static int hrd(global::bp* a0, global::ZcGePoint3d* a1, int a2) => default;
    internal static int hrg(global::bs* a0, global::ZcGePoint2d* a1, int a2) => default;
    internal static void hru(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void htg(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void htp(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void* hvj(ulong a0) => default;
    internal static void hvl(global::std.fq* a0, long a1) { }
    internal static void hxo(int a0) { }
    internal static global::ATL.ATLSTRINGRESOURCEIMAGE* hxq(global::HINSTANCE__* a0, global::HRSRC__* a1, uint a2) => default;
    internal static void HyperlinkCollectionAddAt(global::ZcDbHyperlinkCollection* a0, int a1, char* a2, char* a3, char* a4) { }
    internal static int HyperlinkCollectionCount(global::ZcDbHyperlinkCollection* a0) => default;
    internal static char* HyperlinkCollectionItemDescription(global::ZcDbHyperlinkCollection* a0, int a1) => default;
    internal static char* HyperlinkCollectionItemName(global::ZcDbHyperlinkCollection* a0, int a1) => default;
    internal static char* HyperlinkCollectionItemSubLocation(global::ZcDbHyperlinkCollection* a0, int a1) => default;
    internal static void HyperlinkCollectionRemoveAt(global::ZcDbHyperlinkCollection* a0, int a1) { }
    internal static void hzc() { }
    internal static void ibd(global::ATL.fy* a0) { }
    internal static global::Zcad.ErrorStatus ics(global::ZcDbDatabase* a0, char* a1, bool a2, global::ZcDb.ZcDbDwgVersion a3, global::SecurityParams* a4) => default;
    internal static void idg(global::ip* a0, int a1) { }
    internal static int idh(global::ip* a0, global::ZcDbDataCell* a1, int a2) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.DeepCloneType IdMapping_get_deepCloneContext(global::ZcDbIdMapping* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.DuplicateRecordCloning IdMapping_get_isDRCMode(global::ZcDbIdMapping* a0) => default;
    internal static int IdMapping_set_destinationDb(global::ZcDbIdMapping* a0, global::ZcDbDatabase* a1) => default;
    internal static bool IdMappingIterDone(global::ZcDbIdMappingIter* a0) => default;
    internal static void IdMappingIterGetMap(global::ZcDbIdMappingIter* a0, global::ZcDbObjectId* a1, global::ZcDbObjectId* a2, bool* a3, bool* a4, bool* a5) { }
    internal static void IdMappingIterNext(global::ZcDbIdMappingIter* a0) { }
    internal static void IdMappingIterStart(global::ZcDbIdMappingIter* a0) { }
    internal static void ied(global::ix* a0) { }
    internal static void ier(global::iz* a0) { }
    internal static void iex(global::iz* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static void ijj(object a0, long a1) { }
    internal static void ijx(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void iky(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void ilx(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void imi(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void imt(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void imw(global::ZcDbMPolygonCrossingArray* a0) { }
    internal static void ind(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void iof(global::kb* a0) { }
    internal static int iqo(global::dq* a0, global::ZcDbGripData** a1, int a2) => default;
    internal static void iqp(global::dq* a0, int a1) { }
    internal static void iqx(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void iqy(global::ZcDbMultiModesGripPE.GripMode* a0) { }
    internal static void irb(global::kk* a0, int a1) { }
    internal static void irs(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void iry(bool a0, global::ZcGeCurve2d** a1, int a2, global::ZcGeCurve2d** a3, int a4) { }
    internal static void irz(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void isa(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static global::ma* jdm(global::ma* a0, int a1, global::ZcDbSubentId** a2) => default;
    internal static void jdt(global::ZcDb3dSolid** a0, ulong a1, global::ZcDb3dSolid** a2, ulong a3) { }
    internal static void jei(global::ZcCmEntityColor* a0, ulong a1, global::ZcCmEntityColor* a2, ulong a3) { }
    internal static void jez(global::ZcDbNurbSurface** a0, ulong a1, global::ZcDbNurbSurface** a2, ulong a3) { }
    internal static void jfm(global::ZcDbTextEditorParagraph** a0, ulong a1, global::ZcDbTextEditorParagraph** a2, ulong a3) { }
    internal static void jge(global::mk* a0) { }
    internal static void jgk(global::mk* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static void jhe(global::ZcGeVector2d* a0, ulong a1, global::ZcGeVector2d* a2, ulong a3) { }
    internal static void jhm(global::km* a0, int a1) { }
    internal static int jhn(global::km* a0, global::ZcGeCurve2d** a1, int a2) => default;
    internal static global::km* jho(global::km* a0, int a1, global::ZcGeCurve2d** a2) => default;
    internal static void jhy(global::dp* a0, int a1) { }
    internal static int jia(global::dp* a0, global::ZcGeCurve3d** a1, int a2) => default;
    internal static global::dp* jib(global::dp* a0, int a1, global::ZcGeCurve3d** a2) => default;
    internal static void jih(global::ZcGeCurve3d** a0, ulong a1, global::ZcGeCurve3d** a2, ulong a3) { }
    internal static void jis(global::ZcGeEntity3d** a0, ulong a1, global::ZcGeEntity3d** a2, ulong a3) { }
    internal static void jlw(global::nr* a0) { }
    internal static void jnb(global::nx* a0) { }
    internal static void joc(global::pm* a0, int a1) { }
    internal static int jof(global::pm* a0, global::ZcGiLineType* a1, int a2) => default;
    internal static global::pm* jog(global::pm* a0, int a1, global::ZcGiLineType* a2) => default;
    internal static void jol(global::ZcGiLineType* a0, ulong a1, global::ZcGiLineType* a2, ulong a3) { }
    internal static void jqk(global::ot* a0) { }
    internal static void jsy(global::oz* a0) { }
    internal static void jub(global::pd* a0) { }
    internal static void jun(global::qb* a0) { }
    internal static void jva(global::qe* a0) { }
    internal static void kbx(ushort* a0, ulong a1, ushort* a2, ulong a3) { }
    internal static void kjl(global::ZcGsColor* a0, ulong a1, global::ZcGsColor* a2, ulong a3) { }
    internal static void kju(global::ZcUniqueString** a0, ulong a1, global::ZcUniqueString** a2, ulong a3) { }
    internal static void kjy(global::si* a0) { }
    internal static void kkc(global::ZcGsModel** a0, ulong a1, global::ZcGsModel** a2, ulong a3) { }
    internal static int kke(global::sj* a0, global::ZcLyLayerFilter** a1, int a2) => default;
    internal static object kli(global::ZcValue* a0) => default;
    internal static object klj(global::ZcValue* a0) => default;
    internal static object klk(global::ZcValue* a0) => default;
    internal static object kll(global::ZcValue* a0) => default;
    internal static object klm(global::ZcValue* a0) => default;
    internal static bool kph(global::ZcDbAssocDependency* a0) => default;
    internal static global::System.IntPtr LayerFilterNestedAt(global::ZcLyLayerFilter* a0, int a1) => default;
    internal static int LayerFilterNestedCount(global::ZcLyLayerFilter* a0) => default;
    internal static void LayerStateManagerReactorAddRef(global::LayerStateManagerReactorImpl* a0, long a1) { }
    internal static global::LayerStateManagerReactorImpl* LayerStateManagerReactorCreate(global::ZcDbLayerStateManager* a0, global::System.IntPtr a1) => default;
    internal static void LayerStateManagerReactorRelease(global::LayerStateManagerReactorImpl* a0, long a1) { }
    internal static void LayoutManagerReactorAddRef(global::LayoutManagerReactorImpl* a0, long a1) { }
    internal static global::LayoutManagerReactorImpl* LayoutManagerReactorCreate(global::ZcDbLayoutManager* a0, global::System.IntPtr a1) => default;
    internal static void LayoutManagerReactorRelease(global::LayoutManagerReactorImpl* a0, long a1) { }
    internal static void LineGetEndPoint(global::ZcDbLine* a0, global::ZcGePoint3d* a1) { }
    internal static void LineGetStartPoint(global::ZcDbLine* a0, global::ZcGePoint3d* a1) { }
    internal static int LineSetEndPoint(global::ZcDbLine* a0, global::ZcGePoint3d* a1) => default;
    internal static int LineSetStartPoint(global::ZcDbLine* a0, global::ZcGePoint3d* a1) => default;
    internal static global::System.IntPtr LinkedTableDataNew() => default;
    internal static nint LoftOptionsNew() => default;
    internal static object LwConvertToString(int a0) => default;
    internal static nint MarbleTextureNew() => default;
    internal static nint MaterialColorCopy(global::ZcGiMaterialColor* a0) => default;
    internal static nint MaterialMapCopy(global::ZcGiMaterialMap* a0) => default;
    internal static double MaterialTraits2ColorBleedScaleGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2ColorBleedScaleSet(global::ZcGiMaterialTraits2* a0, double a1) { }
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.FinalGatherMode MaterialTraits2FinalGatherGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2FinalGatherSet(global::ZcGiMaterialTraits2* a0, int a1) { }
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.GlobalIlluminationMode MaterialTraits2GlobalIlluminationGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2GlobalIlluminationSet(global::ZcGiMaterialTraits2* a0, int a1) { }
    internal static double MaterialTraits2IndirectBumpScaleGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2IndirectBumpScaleSet(global::ZcGiMaterialTraits2* a0, double a1) { }
    internal static double MaterialTraits2LuminanceGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.LuminanceMode MaterialTraits2LuminanceModeGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2LuminanceModeSet(global::ZcGiMaterialTraits2* a0, int a1) { }
    internal static void MaterialTraits2LuminanceSet(global::ZcGiMaterialTraits2* a0, double a1) { }
    internal static double MaterialTraits2ReflectanceScaleGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2ReflectanceScaleSet(global::ZcGiMaterialTraits2* a0, double a1) { }
    internal static double MaterialTraits2TransmittanceScaleGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2TransmittanceScaleSet(global::ZcGiMaterialTraits2* a0, double a1) { }
    internal static bool MaterialTraits2TwoSidedGet(global::ZcGiMaterialTraits2* a0) => default;
    internal static void MaterialTraits2TwoSidedSet(global::ZcGiMaterialTraits2* a0, bool a1) { }
    internal static void memmove(void* a0, void* a1, ulong a2) { }
    internal static void mfh(global::std.FactoryPointerVector* a0) { }
    internal static void mgi(global::ZcMgObjectFactoryBase** a0, global::ZcMgObjectFactoryBase** a1, global::ZcMgObjectFactoryBase** a2, global::std.FactoryPointerAllocator* a3) { }
    internal static void mhl(void* a0, ulong a1, void* a2, ulong a3) { }
    internal static void mjv(global::NativeGeometryOverrule* a0) { }
    internal static void mkb(global::aee* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static void mkz(global::NativeGripOverrule* a0) { }
    internal static void mlu(global::NativeHighlightOverrule* a0) { }
    internal static void mma(global::aei* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static void mmx(global::NativeObjectOverrule* a0) { }
    internal static void mnd(global::aen* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static void mnv(global::NativeOsnapOverrule* a0) { }
    internal static int mxe(global::ZcCmColor* a0, char* a1, char* a2) => default;
    internal static char* mxf(global::ZcCmColor* a0) => default;
    internal static uint mxg(global::ZcCmColor* a0) => default;
    internal static int mxh(global::ZcCmColor* a0, global::ZcCmColor* a1) => default;
    internal static void mxl(global::ZcCmTransparency* a0, uint a1) { }
    internal static int mxm(global::ZcCmTransparency* a0) => default;
    internal static int mxp(global::ZcCmColor* a0, global::ZcDbDxfFiler* a1, int a2) => default;
    internal static int mxq(global::ZcCmColor* a0, global::ZcDbDxfFiler* a1, int a2) => default;
    internal static int mxr(global::ZcCmColor* a0, global::ZcDbDwgFiler* a1) => default;
    internal static int mxs(global::ZcCmColor* a0, global::ZcDbDwgFiler* a1) => default;
    internal static int mxt(global::ZcCmColor* a0, global::ZcDbAuditInfo* a1) => default;
    internal static void mxu(global::ZcCmColor* a0, char* a1, ulong a2) { }
    internal static int ndv(global::ZcDbDatabase* a0) => default;
    internal static int ndx(global::ZcDbDatabase* a0) => default;
    internal static int @new(int a0) => default;
    internal static void* @new(ulong a0) => default;
    internal static int ngl(global::ZcDbDatabase* a0) => default;
    internal static bool nhq(global::ZcDbDatabase* a0) => default;
    internal static void nodrrc_47005(global::ZcDbTableIterator* a0) { }
    internal static int nodrrc_47009(global::ZcDbTable* a0) => default;
    internal static void nodrrc_47011(global::ZcDbTableIterator* a0) { }
    internal static void nodrrc_47019(global::ZcDbTableIterator* a0) { }
    internal static bool nodrrc_47041(global::ZcDbTableIterator* a0) => default;
    internal static void nodrrc_47401(global::ZcDbTable* a0, int a1, int a2) { }
    internal static void nodrrc_47474(global::ZcDbTable* a0, int a1, int a2) { }
    internal static int nqa(global::ZcCmColor* a0) => default;
    internal static bool nqc(global::ZcCmColor* a0) => default;
    internal static global::System.IntPtr nqd(global::ZcCmColor* a0) => default;
    internal static global::ZcCmColor* nqf(global::ZcCmColor* a0, global::ZcCmColor* a1) => default;
    internal static void nqg(global::ZcCmColor* a0, global::ZcCmColor* a1) { }
    internal static bool nqi(global::ZcCmColor* a0, global::ZcCmColor* a1) => default;
    internal static void nrx(global::ZcString* a0) { }
    internal static char* nry(global::ZcString* a0) => default;
    internal static void nsa(global::ZcDbSymbolTableIterator* a0, bool a1, bool a2) { }
    internal static bool nsb(global::ZcDbSymbolTableIterator* a0) => default;
    internal static void nsc(global::ZcDbSymbolTableIterator* a0, bool a1, bool a2) { }
    internal static int nsd(global::ZcDbAbstractViewTableRecord* a0, global::ZcGiToneOperatorParameters* a1) => default;
    internal static long nse(global::ZcDbAbstractViewTableRecord* a0, global::ZcGiToneOperatorParameters* a1) => default;
    internal static void nso(long a0) { }
    internal static void nso(sbyte* a0) { }
    internal static void nsy(global::ZcDbDimension* a0, double a1, double a2) { }
    internal static int nta(global::ZcDbDimension* a0, global::ZcDbDimStyleTableRecord* a1) => default;
    internal static bool nuc(global::ZcDbDimStyleTableRecord* a0) => default;
    internal static int NurbSurfaceRebuild(global::ZcDbNurbSurface* a0, int a1, int a2, int a3, int a4, bool a5) => default;
    internal static void oan(global::ZcDbAuditInfo* a0) { }
    internal static global::System.IntPtr ObjectContextCollectionNewIterator(global::ZcDbObjectContextCollection* a0) => default;
    internal static bool ObjectContextIteratorDone(global::ZcDbObjectContextCollectionIterator* a0) => default;
    internal static global::System.IntPtr ObjectContextIteratorGetContext(global::ZcDbObjectContextCollectionIterator* a0) => default;
    internal static void ObjectContextIteratorNext(global::ZcDbObjectContextCollectionIterator* a0) { }
    internal static void ObjectContextIteratorStart(global::ZcDbObjectContextCollectionIterator* a0) { }
    internal static void oeb(global::ZcValue* a0) { }
    internal static void ohx(global::ZcDbCompoundObjectId* a0) { }
    internal static bool ohz(global::ZcDbCompoundObjectId* a0, global::ZcDbIdMapping* a1) => default;
    internal static int oia() => default;
    internal static bool oib(global::ZcDbCompoundObjectId* a0, int a1) => default;
    internal static global::ZcDbCompoundObjectId* oig(global::ZcDbCompoundObjectId* a0, global::ZcDbCompoundObjectId* a1) => default;
    internal static global::ZcDbCompoundObjectId* oig(global::ZcDbCompoundObjectId* a0, int a1) => default;
    internal static bool oin(global::ZcDbCompoundObjectId* a0, global::ZcDbCompoundObjectId* a1) => default;
    internal static global::ZcString* ojx(global::ZcString* a0, char* a1) => default;
    internal static int ojy(global::ZcDbDataAdapterManager* a0) => default;
    internal static int ojz(global::ZcDbDataAdapterManager* a0, global::ZcDbDataAdapterProvider* a1) => default;
    internal static int oka(global::ZcDbDataAdapterManager* a0, global::ZcDbDataAdapterProvider* a1) => default;
    internal static int oke(global::ZcDbDatabase* a0, byte a1) => default;
    internal static int okf(global::ZcDbDatabase* a0) => default;
    internal static int okg(global::ZcDbDatabase* a0, byte a1) => default;
    internal static int okh(global::ZcDbDatabase* a0) => default;
    internal static int okl(global::ZcDbDatabase* a0) => default;
    internal static bool okm(global::ZcDbDatabase* a0) => default;
    internal static int okn(global::ZcDbDatabase* a0, bool a1) => default;
    internal static bool oko(global::ZcDbDatabase* a0) => default;
    internal static int okp(global::ZcDbDatabase* a0, double a1) => default;
    internal static double okq(global::ZcDbDatabase* a0) => default;
    internal static bool ola(global::ZcDbDatabase* a0) => default;
    internal static int olb(global::ZcDbDatabase* a0, short a1) => default;
    internal static int olc(global::ZcDbDatabase* a0) => default;
    internal static int old(global::ZcDbDatabase* a0, sbyte a1) => default;
    internal static int ole(global::ZcDbDatabase* a0) => default;
    internal static int olf(global::ZcDbDatabase* a0, byte a1) => default;
    internal static int olg(global::ZcDbDatabase* a0) => default;
    internal static int olh(global::ZcDbDatabase* a0, byte a1) => default;
    internal static int oli(global::ZcDbDatabase* a0) => default;
    internal static int olj(global::ZcDbDatabase* a0, short a1) => default;
    internal static int olk(global::ZcDbDatabase* a0) => default;
    internal static int oll(global::ZcDbDatabase* a0, double a1) => default;
    internal static double olm(global::ZcDbDatabase* a0) => default;
    internal static int olo(global::ZcDbDatabase* a0, byte a1) => default;
    internal static int olp(global::ZcDbDatabase* a0) => default;
    internal static int omh(global::ZcDbDatabase* a0, global::ZcDbDimStyleTableRecord* a1) => default;
    internal static int omk(global::ZcDbDatabase* a0) => default;
    internal static bool omn(int a0) => default;
    internal static int omp(global::ZcDbDatabase* a0, global::ZcDbObjectIdArray* a1, bool a2) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.LineWeight omr(int a0) => default;
    internal static int omz(global::ZcDbDatabase* a0, uint a1) => default;
    internal static void ona(global::ZcDbDatabase* a0, bool a1) { }
    internal static int ond(global::ZcDbDatabase* a0, uint a1) => default;
    internal static global::SecurityParams* onk(global::ZcDbDatabase* a0) => default;
    internal static int onl(global::ZcDbDatabase* a0, void* a1) => default;
    internal static int ono(global::ZcDbDatabase* a0) => default;
    internal static int onp(global::ZcDbDatabase* a0, global::ZcDbAnnotationScale* a1) => default;
    internal static int onq(global::ZcDbDatabase* a0) => default;
    internal static global::ZcDbXrefGraph* onr(global::ZcDbXrefGraph* a0, global::System.IntPtr a1) => default;
    internal static int ons(global::ZcDbDatabase* a0) => default;
    internal static global::ZcDbHomeView* oog(global::ZcDbHomeView* a0) => default;
    internal static global::Zcad.ErrorStatus ool(global::ZcDbSymbolTable* a0, char* a1, global::ZcDbObjectId* a2, bool a3) => default;
    internal static global::Zcad.ErrorStatus ooo(global::ZcDbDatabase* a0, global::ZcDbBlockTable** a1, global::ZcDb.OpenMode a2) => default;
    internal static int opc(global::ZcDbDataLinkManager* a0) => default;
    internal static void opw(global::ZcDbHomeView* a0) { }
    internal static bool opx(global::ZcDbHomeView* a0, global::ZcDbHomeView* a1) => default;
    internal static void opy(global::ZcDbHomeView* a0, global::ZcDbHomeView* a1) { }
    internal static int orl(global::ZcDbViewport* a0, global::ZcGiToneOperatorParameters* a1) => default;
    internal static int orm(global::ZcDbViewport* a0, global::ZcGiToneOperatorParameters* a1) => default;
    internal static global::ZcGiPhotographicExposureParameters* orn(global::ZcGiPhotographicExposureParameters* a0) => default;
    internal static void oxd(global::ZcDbPoint* a0, double a1) { }
    internal static double oxe(global::ZcDbPoint* a0) => default;
    internal static void oxj(global::ZcDbPoint* a0, double a1) { }
    internal static double oxk(global::ZcDbPoint* a0) => default;
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.VisualStyleType oyc(global::ZcDbVisualStyle* a0) => default;
    internal static global::ZcGiVariant* oyh(global::ZcDbVisualStyle* a0, global::ZcGiVisualStyleProperties.Property a1, long a2) => default;
    internal static void paf(global::ZcDbDimension* a0) { }
    internal static void pan(global::ZcRxOverrule* a0) { }
    internal static global::Zcad.ErrorStatus pao(global::ZcDbDimensionStyleOverrule* a0, global::ZcDbDimension* a1, global::ZcDbDimStyleTableRecord* a2) => default;
    internal static global::Zcad.ErrorStatus pao(global::ZcDbDimensionStyleOverrule* a0, global::ZcDbDimension* a1, global::ZcDbObjectId a2) => default;
    internal static global::Zcad.ErrorStatus pap(global::ZcDbDimensionStyleOverrule* a0, global::ZcDbDimension* a1, global::ZcDbDimStyleTableRecord** a2) => default;
    internal static global::Zcad.ErrorStatus paq(global::ZcDbDimensionStyleOverrule* a0, global::ZcDbDimension* a1, global::ZcDbObjectId a2) => default;
    internal static void par(global::ZcDbDimensionStyleOverrule* a0, global::ZcDbObjectId* a1, global::ZcDbDimension* a2) { }
    internal static bool pbm(long a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.DynamicBlockReferencePropertyUnitsType pbn(long a0) => default;
    internal static bool pbo(long a0) => default;
    internal static bool pbp(long a0) => default;
    internal static short pbq(long a0) => default;
    internal static int pce(global::ZcDbEllipse* a0, double a1) => default;
    internal static void pcf(global::ZcDbEllipse* a0, double a1) { }
    internal static double pcg(global::ZcDbEllipse* a0) => default;
    internal static void pch(global::ZcDbEllipse* a0, double a1) { }
    internal static double pci(global::ZcDbEllipse* a0) => default;
    internal static int pcm(global::ZcDbEllipse* a0, double a1) => default;
    internal static void pcn(global::ZcDbEllipse* a0, double a1) { }
    internal static double pco(global::ZcDbEllipse* a0) => default;
    internal static void* pen(global::ZcDbExtrudedSurface* a0) => default;
    internal static void pes(global::ZcDbSweepOptions* a0) { }
    internal static global::ZcDbSweepOptions* pfl(global::ZcDbSweepOptions* a0, global::ZcDbSweepOptions* a1) => default;
    internal static int pga(global::ZcDbFcf* a0, global::ZcDbDimStyleTableRecord* a1) => default;
    internal static global::ZcFdFieldEvaluatorLoader* pgp(global::ZcFdFieldEngine* a0, int a1) => default;
    internal static char* phd(global::ZcValue* a0) => default;
    internal static object phe(global::ZcValue* a0) => default;
    internal static object phf(global::ZcValue* a0) => default;
    internal static global::ZcValue.DataType phg(global::ZcValue* a0) => default;
    internal static nint PhotographicExposureParametersNew() => default;
    internal static void plx(global::ZcDbMPolygonCrossing* a0) { }
    internal static bool pmk(global::ZcGiDrawStream* a0) => default;
    internal static void pml(global::ZcGiDrawStream* a0, global::ZcGiDrawable* a1) { }
    internal static void* pmm(global::ZcGiDrawStream* a0) => default;
    internal static bool pmn(global::ZcGiDrawable* a0, global::ZcGiWorldDraw* a1) => default;
    internal static int pmo(global::ZcGiDrawable* a0, global::ZcGiViewportDraw* a1) => default;
    internal static void pmp(global::ZcGiDrawable* a0, global::ZcGiViewportDraw* a1) { }
    internal static int pmq(global::ZcGiDrawable* a0, global::ZcGiDrawableTraits* a1) => default;
    internal static void pmv(global::ZcGiGenericTexture* a0, global::ZcGiGenericTexture* a1) { }
    internal static void pnc(global::ZcGiDrawable* a0) { }
    internal static void png(global::ZcDbGeoPositionMarker* a0, double a1) { }
    internal static double pnh(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void pni(global::ZcDbGeoPositionMarker* a0, double a1) { }
    internal static double pnj(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void pnm(global::ZcDbGeoPositionMarker* a0, global::ZcDbMText* a1) { }
    internal static void* pnn(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void pno(global::ZcDbGeoPositionMarker* a0, bool a1) { }
    internal static bool pnp(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void pnq(global::ZcDbGeoPositionMarker* a0, bool a1) { }
    internal static bool pnr(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void pns(global::ZcDbGeoPositionMarker* a0, global::ZcDbGeoPositionMarker.TextAlignmentType a1) { }
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.TextAlignment pnu(global::ZcDbGeoPositionMarker* a0) => default;
    internal static void Point2dArrayAppend(global::ZcGePoint2dArray* a0, global::ZcGePoint2d* a1) { }
    internal static global::EvnoTec.ZaldeLix.Geometry.Point2d* Point2dArrayAt(global::ZcGePoint2dArray* a0, int a1) => default;
    internal static void Point2dArrayInsertAt(global::ZcGePoint2dArray* a0, int a1, global::ZcGePoint2d* a2) { }
    internal static int Point2dArrayLength(global::ZcGePoint2dArray* a0) => default;
    internal static global::System.IntPtr Point2dArrayNew() => default;
    internal static void Point2dArrayRemoveAt(global::ZcGePoint2dArray* a0, int a1) { }
    internal static void Point2dArraySetLogicalLength(global::ZcGePoint2dArray* a0, int a1) { }
    internal static void Point3dArrayAppend(global::ZcGePoint3dArray* a0, global::ZcGePoint3d* a1) { }
    internal static global::EvnoTec.ZaldeLix.Geometry.Point3d* Point3dArrayAt(global::ZcGePoint3dArray* a0, int a1) => default;
    internal static void Point3dArrayInsertAt(global::ZcGePoint3dArray* a0, int a1, global::ZcGePoint3d* a2) { }
    internal static int Point3dArrayLength(global::ZcGePoint3dArray* a0) => default;
    internal static global::System.IntPtr Point3dArrayNew() => default;
    internal static void Point3dArrayRemoveAt(global::ZcGePoint3dArray* a0, int a1) { }
    internal static void Point3dArraySetLogicalLength(global::ZcGePoint3dArray* a0, int a1) { }
    internal static global::System.IntPtr PointCloudCropGetPlane(global::ZcDbPointCloudCrop* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.PointCloudCropType PointCloudCropGetType(global::ZcDbPointCloudCrop* a0) => default;
    internal static global::System.IntPtr PointCloudCropGetVertices(global::ZcDbPointCloudCrop* a0) => default;
    internal static bool PointCloudCropIsInside(global::ZcDbPointCloudCrop* a0) => default;
    internal static bool PointCloudCropIsInverted(global::ZcDbPointCloudCrop* a0) => default;
    internal static global::ZcPointCloudItem* PointCloudItemArrayAt(global::ZcPointCloudItemArray* a0, int a1) => default;
    internal static int PointCloudItemArrayLength(global::ZcPointCloudItemArray* a0) => default;
    internal static float PointCloudItemBlue(global::ZcPointCloudItem* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.PointCloudItemType PointCloudItemCategory(global::ZcPointCloudItem* a0) => default;
    internal static float PointCloudItemGreen(global::ZcPointCloudItem* a0) => default;
    internal static char* PointCloudItemGuid(global::ZcPointCloudItem* a0) => default;
    internal static int PointCloudItemId(global::ZcPointCloudItem* a0) => default;
    internal static char* PointCloudItemName(global::ZcPointCloudItem* a0) => default;
    internal static char* PointCloudItemProjectName(global::ZcPointCloudItem* a0) => default;
    internal static float PointCloudItemRed(global::ZcPointCloudItem* a0) => default;
    internal static bool PointCloudItemVisibility(global::ZcPointCloudItem* a0) => default;
    internal static void PointLightTraits2GetLampColor(global::ZcGiPointLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static double PointLightTraits2GetPhysicalIntensity(global::ZcGiPointLightTraits2* a0) => default;
    internal static void PointLightTraits2GetTargetLocation(global::ZcGiPointLightTraits2* a0, global::ZcGePoint3d* a1) { }
    internal static bool PointLightTraits2HasTarget(global::ZcGiPointLightTraits2* a0) => default;
    internal static void PointLightTraits2SetHasTarget(global::ZcGiPointLightTraits2* a0, bool a1) { }
    internal static void PointLightTraits2SetLampColor(global::ZcGiPointLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static void PointLightTraits2SetPhysicalIntensity(global::ZcGiPointLightTraits2* a0, double a1) { }
    internal static void PointLightTraits2SetTargetLocation(global::ZcGiPointLightTraits2* a0, global::ZcGePoint3d* a1) { }
    internal static bool Polyline2dGetClosed(global::ZcDb2dPolyline* a0) => default;
    internal static int Polyline2dSetClosed(global::ZcDb2dPolyline* a0, bool a1) => default;
    internal static int pre(global::ZcDbHatch* a0) => default;
    internal static global::ZcGe.EntityId ptk(global::ZcGeEntity2d* a0) => default;
    internal static global::System.IntPtr ptu(global::System.IntPtr a0) => default;
    internal static void ptv(global::System.IntPtr a0, global::ZcDbDatabase* a1) { }
    internal static void qof(global::ZcGeLineSeg2d* a0, global::ZcGeLineSeg2d* a1) { }
    internal static char* qpu() => default;
    internal static char* qpv() => default;
    internal static void qpw(global::ZcDbMText* a0, global::ZcDbMText.ColumnType a1) { }
    internal static int qsr(global::ZcDbObjectIdGraph* a0, global::ZcDbObjectIdGraphNode* a1) => default;
    internal static int qss(global::ZcDbObjectIdGraph* a0, global::ZcDbObjectIdGraphNode* a1) => default;
    internal static void qww(global::ZcGeEntity3d* a0) { }
    internal static float RapidRTRenderSettingsFilterHeightGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsFilterHeightSet(global::ZcGiRapidRTRenderSettingsTraits* a0, float a1) { }
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.RapidRTFilterType RapidRTRenderSettingsFilterTypeGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsFilterTypeSet(global::ZcGiRapidRTRenderSettingsTraits* a0, int a1) { }
    internal static float RapidRTRenderSettingsFilterWidthGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsFilterWidthSet(global::ZcGiRapidRTRenderSettingsTraits* a0, float a1) { }
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.RapidRTLightingMode RapidRTRenderSettingsLightingModeGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsLightingModeSet(global::ZcGiRapidRTRenderSettingsTraits* a0, int a1) { }
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.RapidRTQuitCondition RapidRTRenderSettingsQuitConditionGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsQuitConditionSet(global::ZcGiRapidRTRenderSettingsTraits* a0, int a1) { }
    internal static int RapidRTRenderSettingsRenderLevelGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsRenderLevelSet(global::ZcGiRapidRTRenderSettingsTraits* a0, int a1) { }
    internal static int RapidRTRenderSettingsRenderTimeGet(global::ZcGiRapidRTRenderSettingsTraits* a0) => default;
    internal static void RapidRTRenderSettingsRenderTimeSet(global::ZcGiRapidRTRenderSettingsTraits* a0, int a1) { }
    internal static char* rdp(int a0) => default;
    internal static void rdr(global::ZcDbAssoc2dConstraintGroup* a0, global::ZcGePlane* a1) { }
    internal static int rdu(global::ZcDbAssoc2dConstraintGroup* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.Assoc2dConstraintGroup.SolutionStatusType rea(global::ZcDbAssoc2dConstraintGroup* a0, bool a1) => default;
    internal static void reb(global::ZcDbAssoc2dConstraintCallback* a0) { }
    internal static void rec(global::ZcDbAssoc2dConstraintGroup* a0) { }
    internal static global::ZcDbAssoc2dConstraintCallback* ree() => default;
    internal static int reg(global::ZcDbAssoc2dConstraintGroup* a0, uint a1) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.Assoc2dConstraintGroup.SolutionStatusType rei(global::ZcDbAssoc2dConstraintGroup* a0, global::ZcConstrainedGeometry* a1) => default;
    internal static int rej(global::ZcDbAssoc2dConstraintGroup* a0, global::ZcDbAssocGeomDependency* a1) => default;
    internal static int rek(global::ZcDbAssoc2dConstraintGroup* a0, global::ZcGeomConstraint* a1) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.Assoc2dConstraintGroup.SolutionStatusType rem(global::ZcDbAssoc2dConstraintGroup* a0, global::ZcGeomConstraint* a1) => default;
    internal static global::ZcDbCompoundObjectId* rim(global::ZcDbCompoundObjectId* a0) => default;
    internal static bool rkz(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static int rlb(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0, bool a1) => default;
    internal static int rlc(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static int rle(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static bool rlh(bool a0) => default;
    internal static int rlj(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static bool rln() => default;
    internal static void rlr(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0, global::EvnoTec.ZaldeLix.ZcDb.DragStat a1) { }
    internal static int rls(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static int rlt(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase* a0) => default;
    internal static bool rlv() => default;
    internal static global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* rlw(global::EvnoTec.ZaldeLix.ZcDbAssocDimDependencyBodyBase.NotificationIgnorer* a0) => default;
    internal static void rmp(global::ZcDbSpline* a0, global::SplineType a1) { }
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.SplineType rmq(global::ZcDbSpline* a0) => default;
    internal static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus rnc(global::ZcDbSpline* a0, int a1) => default;
    internal static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus rnd(global::ZcDbSpline* a0, int a1, int a2) => default;
    internal static double rni(global::EvnoTec.ZaldeLix.ZcDbAssocEdgeFilletActionBody* a0, int a1, int a2) => default;
    internal static int rnp(global::EvnoTec.ZaldeLix.ZcDbAssocFilletSurfaceActionBody* a0, global::EvnoTec.ZaldeLix.ZcDb.FilletTrimMode a1) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.FilletTrimMode rnq(global::EvnoTec.ZaldeLix.ZcDbAssocFilletSurfaceActionBody* a0) => default;
    internal static double rnt(global::EvnoTec.ZaldeLix.ZcDbAssocFilletSurfaceActionBody* a0, int a1, int a2) => default;
    internal static int rpm() => default;
    internal static global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* rpo() => default;
    internal static int rpv(global::EvnoTec.ZaldeLix.ZcDbAssocNetwork* a0, bool a1) => default;
    internal static void rpw(global::ZcDbSun* a0, global::ZcGiSkyParameters* a1) { }
    internal static int rpx(global::EvnoTec.ZaldeLix.ZcDbAssocNetwork* a0, global::ZcDbAssocAction* a1, global::EvnoTec.ZaldeLix.ZcDbAssocStatus a2) => default;
    internal static int rqa(global::EvnoTec.ZaldeLix.ZcDbAssocNetwork* a0, global::ZcDbObjectIdArray* a1, bool a2) => default;
    internal static int rqe(global::ZcDbSurface* a0, global::ZcDbSurface.WireframeType a1) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.Surface.WireframeTypeEnum rqf(global::ZcDbSurface* a0) => default;
    internal static double rqn(global::EvnoTec.ZaldeLix.ZcDbAssocOffsetSurfaceActionBody* a0, int a1, int a2) => default;
    internal static double rrs(global::EvnoTec.ZaldeLix.ZcDbAssocRevolvedSurfaceActionBody* a0, int a1, int a2) => default;
    internal static double rse(global::EvnoTec.ZaldeLix.ZcDbAssocSweptSurfaceActionBody* a0, int a1, int a2) => default;
    internal static double rsf(global::EvnoTec.ZaldeLix.ZcDbAssocSweptSurfaceActionBody* a0, int a1, int a2) => default;
    internal static double rsg(global::EvnoTec.ZaldeLix.ZcDbAssocSweptSurfaceActionBody* a0, int a1, int a2) => default;
    internal static global::Zcad.ErrorStatus rsi(global::ZcDbSweepOptions* a0, global::ZcDbEntity* a1, bool a2) => default;
    internal static double rsk(global::EvnoTec.ZaldeLix.ZcDbAssocTrimSurfaceActionBody* a0) => default;
    internal static int rsl(global::EvnoTec.ZaldeLix.ZcDbAssocTrimSurfaceActionBody* a0) => default;
    internal static int rsn(global::EvnoTec.ZaldeLix.ZcDbAssocTrimSurfaceActionBody* a0) => default;
    internal static int rss(global::EvnoTec.ZaldeLix.ZcDbAssocValueDependency* a0) => default;
    internal static global::System.IntPtr RxDictionaryAt(global::ZcRxDictionary* a0, char* a1) => default;
    internal static global::System.IntPtr RxDictionaryAtPut(global::ZcRxDictionary* a0, char* a1, global::ZcRxObject* a2) => default;
    internal static bool RxDictionaryHas(global::ZcRxDictionary* a0, char* a1) => default;
    internal static bool RxDictionaryIteratorDone(global::ZcRxDictionaryIterator* a0) => default;
    internal static char* RxDictionaryIteratorKey(global::ZcRxDictionaryIterator* a0) => default;
    internal static void RxDictionaryIteratorNext(global::ZcRxDictionaryIterator* a0) { }
    internal static global::System.IntPtr RxDictionaryIteratorObject(global::ZcRxDictionaryIterator* a0) => default;
    internal static nint RxDictionaryNewIterator(global::ZcRxDictionary* a0) => default;
    internal static int RxDictionaryNumEntries(global::ZcRxDictionary* a0) => default;
    internal static global::System.IntPtr RxDictionaryRemove(global::ZcRxDictionary* a0, char* a1) => default;
    internal static void rxx(double a0) { }
    internal static double rxy() => default;
    internal static bool rzm(global::ZcDbAssocAction* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.AssocStatus rzn(global::ZcDbAssocAction* a0) => default;
    internal static bool rzp(global::ZcDbAssocAction* a0) => default;
    internal static int rzr(global::ZcDbAssocAction* a0, global::EvnoTec.ZaldeLix.ZcDbAssocStatus a1, bool a2, bool a3) => default;
    internal static int rzu(global::ZcDbAssocAction* a0, bool a1) => default;
    internal static int rzv(global::ZcDbAssocAction* a0, global::ZcDbIdMapping* a1) => default;
    internal static int rzw(global::ZcDbAssocAction* a0, global::ZcDbIdMapping* a1) => default;
    internal static int rzx(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1, global::EvnoTec.ZaldeLix.ZcDbAssocStatus a2) => default;
    internal static bool rzz(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1) => default;
    internal static bool saa(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1) => default;
    internal static bool sab(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1) => default;
    internal static bool sac(global::ZcDbAssocAction* a0, global::ZcDbAssocAction* a1) => default;
    internal static bool sad(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1) => default;
    internal static void saf(global::ZcDbAssocAction* a0, global::ZcDbActionsToEvaluateCallback* a1) { }
    internal static int sah(global::ZcDbObject* a0, bool a1, bool a2, global::ZcDbObjectIdArray* a3) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.AssocEvaluationPriority sai(global::ZcDbAssocAction* a0) => default;
    internal static void saj(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1) { }
    internal static int sak(global::ZcDbAssocAction* a0) => default;
    internal static void sal(global::ZcDbAssocAction* a0, global::EvnoTec.ZaldeLix.ZcDbAssocEvaluationCallback* a1) { }
    internal static void sam(global::ZcDbAssocAction* a0, global::EvnoTec.ZaldeLix.ZcDb.DragStat a1) { }
    internal static void san(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1, global::ZcDbObject* a2, global::ZcDbObject* a3) { }
    internal static bool sao(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1, global::ZcDbAssocDependency* a2) => default;
    internal static bool sap(global::ZcDbAssocAction* a0, global::ZcDbAssocDependency* a1, global::ZcDbAssocDependency* a2) => default;
    internal static void sbq(global::ZcDbTextStyleTableRecord* a0, byte a1) { }
    internal static byte sbr(global::ZcDbTextStyleTableRecord* a0) => default;
    internal static global::EvnoTec.ZaldeLix.DatabaseServices.AssocStatus sbz(global::ZcDbAssocDependency* a0) => default;
    internal static void sca(global::ZcDbAssocDependency* a0, bool a1) { }
    internal static bool scb(global::ZcDbAssocDependency* a0) => default;
    internal static void scc(global::ZcDbAssocDependency* a0, bool a1) { }
    internal static bool scd(global::ZcDbAssocDependency* a0) => default;
    internal static void sce(global::ZcDbAssocDependency* a0, bool a1) { }
    internal static bool scf(global::ZcDbAssocDependency* a0) => default;
    internal static void scg(global::ZcDbAssocDependency* a0, int a1) { }
    internal static int sch(global::ZcDbAssocDependency* a0) => default;
    internal static void scj(global::ZcDbAssocDependency* a0, global::ZcDbCompoundObjectId* a1) { }
    internal static bool sck(global::ZcDbAssocDependency* a0) => default;
    internal static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus sco(global::ZcDbAssocDependency* a0) => default;
    internal static void scp(global::ZcDbAssocDependency* a0, bool a1) { }
    internal static bool scq(global::ZcDbAssocDependency* a0) => default;
    internal static bool scr(global::ZcDbAssocDependency* a0) => default;
    internal static bool scs(global::ZcDbAssocDependency* a0) => default;
    internal static bool sct(global::ZcDbAssocDependency* a0) => default;
    internal static bool scu(global::ZcDbAssocDependency* a0) => default;
    internal static void scx(global::ZcDbAssocDependency* a0, global::EvnoTec.ZaldeLix.ZcDbAssocStatus a1, bool a2) { }
    internal static bool sda(global::ZcDbAssocDependency* a0, global::ZcDbAssocDependency* a1) => default;
    internal static bool sdb(global::ZcDbAssocDependency* a0, global::ZcDbAssocDependency* a1) => default;
    internal static void sde(global::ZcDbAssocDependency* a0) { }
    internal static void sdt(global::ZcUnderlayLayer* a0) { }
    internal static global::ZcUnderlayLayer* sdu(global::ZcUnderlayLayer* a0, global::ZcUnderlayLayer* a1) => default;
    internal static bool SectionManagerIteratorDone(global::ZcDbSectionManagerIterator* a0) => default;
    internal static void SectionManagerIteratorObjectId(global::ZcDbSectionManagerIterator* a0, global::ZcDbObjectId* a1) { }
    internal static void SectionManagerIteratorStart(global::ZcDbSectionManagerIterator* a0) { }
    internal static void SectionManagerIteratorStep(global::ZcDbSectionManagerIterator* a0) { }
    internal static global::System.IntPtr SectionManagerNewIterator(global::ZcDbSectionManager* a0) => default;
    internal static void SetIdFilter(global::ZcRxOverrule* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static int sfr(global::ZcDbViewportTableRecord* a0) => default;
    internal static global::Zcad.ErrorStatus shz(global::ZcDbVisibilityOverrule* a0, global::ZcDbEntity* a1, global::ZcDb.Visibility a2, bool a3) => default;
    internal static global::ZcDb.Visibility sia(global::ZcDbVisibilityOverrule* a0, global::ZcDbEntity* a1) => default;
    internal static global::System.IntPtr SkyBackgroundTraitsGetSkyParameters(global::ZcGiSkyBackgroundTraits* a0) => default;
    internal static void SkyBackgroundTraitsSetSkyParameters(global::ZcGiSkyBackgroundTraits* a0, global::ZcGiSkyParameters* a1) { }
    internal static void soj(global::ZcGeInterval* a0, double a1) { }
    internal static int Solid3dSliceByPlane(global::ZcDb3dSolid* a0, global::ZcGePlane* a1, bool a2, global::ZcDb3dSolid** a3) => default;
    internal static int Solid3dSliceBySurface(global::ZcDb3dSolid* a0, global::ZcDbSurface* a1, bool a2, global::ZcDb3dSolid** a3) => default;
    internal static int SolidBackgroundTraitsGetColor(global::ZcGiSolidBackgroundTraits* a0) => default;
    internal static void SolidBackgroundTraitsSetColor(global::ZcGiSolidBackgroundTraits* a0, int a1) { }
    internal static void som(global::ZcGeEntity2d* a0) { }
    internal static void SpotLightTraits2GetLampColor(global::ZcGiSpotLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static double SpotLightTraits2GetPhysicalIntensity(global::ZcGiSpotLightTraits2* a0) => default;
    internal static void SpotLightTraits2SetLampColor(global::ZcGiSpotLightTraits2* a0, global::ZcGiColorRGB* a1) { }
    internal static void SpotLightTraits2SetPhysicalIntensity(global::ZcGiSpotLightTraits2* a0, double a1) { }
    internal static void srn(global::ZcGeCurveBoundary* a0) { }
    internal static void ssg(global::ZcGeInterval* a0) { }
    internal static char* SummaryInfoAuthor(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoComments(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoCustomKey(global::ZcDbDatabaseSummaryInfo* a0, int a1) => default;
    internal static char* SummaryInfoCustomValue(global::ZcDbDatabaseSummaryInfo* a0, int a1) => default;
    internal static char* SummaryInfoHyperlinkBase(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoKeywords(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoLastSavedBy(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static int SummaryInfoNumCustomInfo(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoRevisionNumber(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoSubject(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static char* SummaryInfoTitle(global::ZcDbDatabaseSummaryInfo* a0) => default;
    internal static int SweepOptionsCheckSweepCurve(global::ZcDbSweepOptions* a0, global::ZcDbEntity* a1, int* a2, global::ZcGePoint3d* a3, global::ZcGeVector3d* a4, bool* a5, double* a6, bool a7) => default;
    internal static global::System.IntPtr SweepOptionsNew() => default;
    internal static int SymbolTableIteratorGetRecordId(global::ZcDbSymbolTableIterator* a0, global::ZcDbObjectId* a1) => default;
    internal static int SymbolTableNewIterator(global::ZcDbSymbolTable* a0, global::ZcDbSymbolTableIterator** a1, bool a2, bool a3) => default;
    internal static char* SymbolUtilityServicesRegAppZcadName() => default;
    internal static void TableIteratorGetCell(global::ZcDbTableIterator* a0, int* a1, int* a2) { }
    internal static int TableNumColumns(global::ZcDbTable* a0) => default;
    internal static int TableNumContents(global::ZcDbTable* a0, int a1, int a2) => default;
    internal static int TableNumRows(global::ZcDbTable* a0) => default;
    internal static bool tbe(global::ZcGeNurbCurve2d* a0) => default;
    internal static bool tcl(global::ZcGeNurbCurve3d* a0) => default;
    internal static global::EvnoTec.ZaldeLix.GraphicsInterface.VariantType tna(global::ZcGiVisualStyleProperties.Property a0) => default;
    internal static void tnb(global::ZcGiVisualStyle* a0, global::ZcGiVisualStyle.Type a1) { }
    internal static void tnd(void* a0, void* a1) { }
    internal static int TransactionAbort(global::ZcTransaction* a0) => default;
    internal static int TransactionCommit(global::ZcTransaction* a0) => default;
    internal static int TransactionGetObject(global::ZcTransaction* a0, global::ZcDbObject** a1, global::ZcDbObjectId a2, global::EvnoTec.ZaldeLix.ZcDb.OpenMode a3, bool a4, bool a5) => default;
    internal static int TransactionManagerAddNewlyCreatedDBObject(global::ZcDbTransactionManager* a0, global::ZcDbObject* a1, bool a2) => default;
    internal static int TransactionManagerGetObject(global::ZcDbTransactionManager* a0, global::ZcDbObject** a1, global::ZcDbObjectId a2, global::EvnoTec.ZaldeLix.ZcDb.OpenMode a3, bool a4, bool a5) => default;
    internal static global::System.IntPtr TransactionManagerStartTransaction(global::ZcDbTransactionManager* a0) => default;
    internal static global::ZcRxVariablesDictionary* tzh() => default;
    internal static int tzl(global::ZcRxVariable* a0, bool a1, void* a2, int a3) => default;
    internal static bool tzm(global::ZcRxVariable* a0, int a1) => default;
    internal static bool tzn(global::ZcRxVariable* a0) => default;
    internal static char* tzo(global::ZcRxVariable* a0) => default;
    internal static short tzp(global::ZcRxVariable* a0) => default;
    internal static global::ZcRxVariable.SecondaryType tzq(global::ZcRxVariable* a0) => default;
    internal static global::ZcRxVariable.StorageType tzr(global::ZcRxVariable* a0) => default;
    internal static short tzs(global::ZcRxVariable* a0) => default;
    internal static int tzu(global::ZcRxVariable* a0) => default;
    internal static int tzx(global::ZcRxVariableChangedEventArgs* a0) => default;
    internal static int tzy(global::ZcRxVariableChangedEventArgs* a0) => default;
    internal static bool uaa(global::ZcRxVariableChangingEventArgs* a0) => default;
    internal static int uad(global::ZcRxVariablesDictionary* a0, global::ZcRxVariable.StorageType a1) => default;
    internal static global::ZcRxVariable* uae(global::ZcRxVariablesDictionary* a0, char* a1) => default;
    internal static int uaf(global::ZcRxVariablesDictionary* a0) => default;
    internal static char* uag(global::ZcRxVariablesDictionary* a0, int a1) => default;
    internal static global::Zcad.ErrorStatus uaj(global::ZcDbGeometryOverrule* a0, global::ZcDbEntity* a1, global::ZcDbExtents* a2) => default;
    internal static global::Zcad.ErrorStatus uak(global::ZcDbGeometryOverrule* a0, global::ZcDbEntity* a1, global::ZcDbEntity* a2, global::ZcDb.Intersect a3, global::ZcGePlane* a4, global::ZcGePoint3dArray* a5, long a6, long a7) => default;
    internal static global::Zcad.ErrorStatus uak(global::ZcDbGeometryOverrule* a0, global::ZcDbEntity* a1, global::ZcDbEntity* a2, global::ZcDb.Intersect a3, global::ZcGePoint3dArray* a4, long a5, long a6) => default;
    internal static void uam(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::ZcDb.GripStat a2) { }
    internal static global::Zcad.ErrorStatus uan(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::ZcDbIntArray* a2, global::ZcGeVector3d* a3) => default;
    internal static global::Zcad.ErrorStatus uao(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::ZcGePoint3dArray* a2) => default;
    internal static global::Zcad.ErrorStatus uap(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::DbGripDataArray* a2, global::ZcGeVector3d* a3, int a4) => default;
    internal static global::Zcad.ErrorStatus uap(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::ZcDbIntArray* a2, global::ZcGeVector3d* a3) => default;
    internal static global::Zcad.ErrorStatus uaq(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::Grips* a2, double a3, int a4, global::ZcGeVector3d* a5, int a6) => default;
    internal static global::Zcad.ErrorStatus uaq(global::ZcDbGripOverrule* a0, global::ZcDbEntity* a1, global::ZcGePoint3dArray* a2, global::ZcDbIntArray* a3, global::ZcDbIntArray* a4) => default;
    internal static global::Zcad.ErrorStatus uat(global::ZcDbHighlightOverrule* a0, global::ZcDbEntity* a1, global::ZcDbFullSubentPath* a2, bool a3) => default;
    internal static global::Zcad.ErrorStatus uau(global::ZcDbHighlightOverrule* a0, global::ZcDbEntity* a1, global::ZcDbFullSubentPath* a2, bool a3) => default;
    internal static global::Zcad.ErrorStatus ubz(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1, global::ZcRxObject* a2, global::ZcDbObject** a3, global::ZcDbIdMapping* a4, bool a5) => default;
    internal static global::Zcad.ErrorStatus uca(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1, global::ZcDbObject* a2, global::ZcDbObject** a3, global::ZcDbIdMapping* a4, bool a5) => default;
    internal static global::Zcad.ErrorStatus ucb(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1, bool a2) => default;
    internal static int ucc(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1) => default;
    internal static global::Zcad.ErrorStatus ucd(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1) => default;
    internal static global::Zcad.ErrorStatus uce(global::ZcDbObjectOverrule* a0, global::ZcDbObject* a1, global::ZcDb.OpenMode a2) => default;
    internal static bool ucg(global::ZcDbOsnapOverrule* a0, global::ZcDbEntity* a1) => default;
    internal static global::Zcad.ErrorStatus uch(global::ZcDbOsnapOverrule* a0, global::ZcDbEntity* a1, global::ZcDb.OsnapMode a2, long a3, global::ZcGePoint3d* a4, global::ZcGePoint3d* a5, global::ZcGeMatrix3d* a6, global::ZcGePoint3dArray* a7, global::ZcDbIntArray* a8, global::ZcGeMatrix3d* a9) => default;
    internal static global::Zcad.ErrorStatus uch(global::ZcDbOsnapOverrule* a0, global::ZcDbEntity* a1, global::ZcDb.OsnapMode a2, long a3, global::ZcGePoint3d* a4, global::ZcGePoint3d* a5, global::ZcGeMatrix3d* a6, global::ZcGePoint3dArray* a7, global::ZcDbIntArray* a8) => default;
    internal static void uee(bool a0) { }
    internal static bool uef() => default;
    internal static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus ueg(global::ZcRxClass* a0, global::ZcRxOverrule* a1) => default;
    internal static bool ueh(global::ZcRxObject* a0, global::ZcRxClass* a1) => default;
    internal static void uei(global::ZcRxClass* a0, global::ZcRxOverrule* a1, bool a2) { }
    internal static char* UnderlayDefinitionGetItemName(global::ZcDbUnderlayDefinition* a0) => default;
    internal static char* UnderlayDefinitionGetSourceFileName(global::ZcDbUnderlayDefinition* a0) => default;
    internal static int UnderlayDefinitionLoad(global::ZcDbUnderlayDefinition* a0, char* a1) => default;
    internal static int UnderlayDefinitionSetItemName(global::ZcDbUnderlayDefinition* a0, char* a1) => default;
    internal static int UnderlayDefinitionSetSourceFileName(global::ZcDbUnderlayDefinition* a0, char* a1) => default;
    internal static void UnderlayDefinitionUnload(global::ZcDbUnderlayDefinition* a0) { }
    internal static nint UnderlayFileGetItem(global::ZcDbUnderlayFile* a0, int a1) => default;
    internal static int UnderlayFileItemCount(global::ZcDbUnderlayFile* a0) => default;
    internal static void UnderlayReferenceGetDefinitionId(global::ZcDbUnderlayReference* a0, global::ZcDbObjectId* a1) { }
    internal static nint UnderlayReferenceGetLayer(global::ZcDbUnderlayReference* a0, int a1) => default;
    internal static void UnderlayReferenceGetScaleFactors(global::ZcDbUnderlayReference* a0, global::ZcGeScale3d* a1) { }
    internal static double UnderlayReferenceHeight(global::ZcDbUnderlayReference* a0) => default;
    internal static int UnderlayReferenceLayerCount(global::ZcDbUnderlayReference* a0) => default;
    internal static int UnderlayReferenceSetDefinitionId(global::ZcDbUnderlayReference* a0, global::ZcDbObjectId* a1) => default;
    internal static int UnderlayReferenceSetScaleFactors(global::ZcDbUnderlayReference* a0, global::ZcGeScale3d* a1) => default;
    internal static double UnderlayReferenceWidth(global::ZcDbUnderlayReference* a0) => default;
    internal static global::OdMgObjectReactor* uws(global::ZcDbObject* a0, global::System.IntPtr a1) => default;
    internal static void uwt(global::OdMgObjectReactor* a0) { }
    internal static global::System.IntPtr WoodTextureNew() => default;
    internal static void XlineGetBasePoint(global::ZcDbXline* a0, global::ZcGePoint3d* a1) { }
    internal static void XlineGetUnitDir(global::ZcDbXline* a0, global::ZcGeVector3d* a1) { }
    internal static int XlineSetBasePoint(global::ZcDbXline* a0, global::ZcGePoint3d* a1) => default;
    internal static int XlineSetUnitDir(global::ZcDbXline* a0, global::ZcGeVector3d* a1) => default;
    internal static char* zcadErrorStatusText(global::Zcad.ErrorStatus a0) => default;
    internal static char* zcdbAlloc(ulong a0) => default;
    internal static void ZcDbBlkParamPropertyDescriptorArray_Destruct(global::ZcDbBlkParamPropertyDescriptorArray* a0, int a1) { }
    internal static int ZcDbBlockLookupAction_NumberOfInputColumns(global::ZcDbBlockLookupAction* a0) => default;
    internal static int ZcDbBlockLookupAction_NumberOfOutputColumns(global::ZcDbBlockLookupAction* a0) => default;
    internal static int ZcDbBlockLookupAction_NumberOfRows(global::ZcDbBlockLookupAction* a0) => default;
    internal static void ZcDbBlockTagPropertyDescriptorArray_Destruct(global::ZcDbBlockTagPropertyDescriptorArray* a0, int a1) { }
    internal static void zcdbCleanUp() { }
    internal static void zcdbFree(byte* a0) { }
    internal static void zcdbFree(char* a0) { }
    internal static int zcdbGetDataAdapterManager() => default;
    internal static void* zcdbGetFieldEngine() => default;
    internal static int zcdbGetHomeView(global::ZcDbDatabase* a0, global::ZcDbHomeView* a1) => default;
    internal static int zcdbGetHostDwgXrefGraph(global::ZcDbDatabase* a0, global::ZcDbXrefGraph* a1, bool a2) => default;
    internal static short zcdbGroupCodeToType(short a0) => default;
    internal static global::System.IntPtr zcdbHostApplicationServices() => default;
    internal static global::ZcDbLayoutManager* zcdbLayoutManager() => default;
    internal static bool zcdbIsModelerStarted() => default;
    internal static int ZcDbLeader_SetDimstyleData(global::ZcDbLeader* a0, global::ZcDbDimStyleTableRecord* a1) => default;
    internal static uint ZcDbLookupColumnDesc_GetConnectableId(global::ZcDbLookupColumnDesc* a0) => default;
    internal static bool ZcDbLookupColumnDesc_GetIsInvertible(global::ZcDbLookupColumnDesc* a0) => default;
    internal static bool ZcDbLookupColumnDesc_GetIsOutputColumn(global::ZcDbLookupColumnDesc* a0) => default;
    internal static short ZcDbLookupColumnDesc_GetPropertyType(global::ZcDbLookupColumnDesc* a0) => default;
    internal static global::EvnoTec.ZaldeLix.Internal.DatabaseServices.UnitsType ZcDbLookupColumnDesc_GetPropertyUnits(global::ZcDbLookupColumnDesc* a0) => default;
    internal static void ZcDbLookupColumnDesc_SetConnectableId(global::ZcDbLookupColumnDesc* a0, uint a1) { }
    internal static void ZcDbLookupColumnDesc_SetIsInvertible(global::ZcDbLookupColumnDesc* a0, bool a1) { }
    internal static void ZcDbLookupColumnDesc_SetIsOutputColumn(global::ZcDbLookupColumnDesc* a0, bool a1) { }
    internal static void ZcDbLookupColumnDesc_SetPropertyType(global::ZcDbLookupColumnDesc* a0, short a1) { }
    internal static void ZcDbLookupColumnDesc_SetPropertyUnits(global::ZcDbLookupColumnDesc* a0, global::ZcDbBlkParamPropertyDescriptor.UnitsType a1) { }
    internal static void zcdbModelerEnd() { }
    internal static global::Zcad.ErrorStatus zcdbOpenObject(global::ZcDbObject** a0, global::ZcDbObjectId a1, global::EvnoTec.ZaldeLix.ZcDb.OpenMode a2, bool a3) => default;
    internal static global::Zcad.ErrorStatus zcdbOpenObject(global::ZcDbObject** a0, global::ZcDbObjectId a1, global::ZcDb.OpenMode a2, bool a3, void* a4) => default;
    internal static void ZcDbOverrule_SetIdFilter(global::ZcDbVisibilityOverrule* a0, global::EvnoTec.ZaldeLix.DatabaseServices.ObjectId[] a1) { }
    internal static bool ZcDbPlotSettings_PlotTransparency_Get(global::ZcDbPlotSettings* a0) => default;
    internal static void ZcDbPlotSettings_PlotTransparency_Set(global::ZcDbPlotSettings* a0, bool a1) { }
    internal static int zcdbResolveCurrentXRefs(global::ZcDbDatabase* a0, bool a1, bool a2) => default;
    internal static int ZcDbTagLookupAction_numberOfInputColumns(global::ZcDbTagLookupAction* a0) => default;
    internal static int ZcDbTagLookupAction_numberOfOutputColumns(global::ZcDbTagLookupAction* a0) => default;
    internal static int ZcDbTagLookupAction_numberOfRows(global::ZcDbTagLookupAction* a0) => default;
    internal static uint ZcDbTagLookupColumnDesc_getConnectableId(global::ZcDbTagLookupColumnDesc* a0) => default;
    internal static short ZcDbTagLookupColumnDesc_getPropType(global::ZcDbTagLookupColumnDesc* a0) => default;
    internal static global::EvnoTec.ZaldeLix.Internal.DatabaseServices.TagUnitsType ZcDbTagLookupColumnDesc_getPropUnits(global::ZcDbTagLookupColumnDesc* a0) => default;
    internal static bool ZcDbTagLookupColumnDesc_isInvertible(global::ZcDbTagLookupColumnDesc* a0) => default;
    internal static bool ZcDbTagLookupColumnDesc_isOutputColumn(global::ZcDbTagLookupColumnDesc* a0) => default;
    internal static void ZcDbTagLookupColumnDesc_setConnectableId(global::ZcDbTagLookupColumnDesc* a0, uint a1) { }
    internal static void ZcDbTagLookupColumnDesc_setIsInvertible(global::ZcDbTagLookupColumnDesc* a0, bool a1) { }
    internal static void ZcDbTagLookupColumnDesc_setIsOutputColumn(global::ZcDbTagLookupColumnDesc* a0, bool a1) { }
    internal static void ZcDbTagLookupColumnDesc_setPropType(global::ZcDbTagLookupColumnDesc* a0, short a1) { }
    internal static void ZcDbTagLookupColumnDesc_setPropUnits(global::ZcDbTagLookupColumnDesc* a0, global::ZcDbBlockTagPropertyDescriptor.UnitsType a1) { }
    internal static global::System.IntPtr zcdbTextEditorColumnEndOfText(global::ZcDbTextEditorColumn* a0) => default;
    internal static global::System.IntPtr zcdbTextEditorColumnStartOfText(global::ZcDbTextEditorColumn* a0) => default;
    internal static global::System.IntPtr zcdbTextEditorEndOfText(global::ZcDbTextEditor* a0) => default;
    internal static global::System.IntPtr zcdbTextEditorParagraphEndOfText(global::ZcDbTextEditorParagraph* a0) => default;
    internal static global::System.IntPtr zcdbTextEditorParagraphStartOfText(global::ZcDbTextEditorParagraph* a0) => default;
    internal static global::System.IntPtr zcdbTextEditorStartOfText(global::ZcDbTextEditor* a0) => default;
    internal static void ZcDbVoidPtrArray_clear(global::ZcDbVoidPtrArray* a0, int a1) { }
    internal static void ZcDbVoidPtrArray_Destruct(global::ZcDbVoidPtrArray* a0, int a1) { }
    internal static int zcHeapAlloc(global::System.IntPtr a0, int a1) => default;
    internal static void* zcHeapAlloc(long a0, ulong a1) => default;
    internal static void zcHeapFree(long a0, void* a1) { }
    internal static char* ZcString_kwszPtr(long a0) => default;
    internal static void zcutDelBuffer(void** a0) { }
    internal static void zcutDelString(char* a0) { }
}
