// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct CUnMgdDatabaseEventImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct DbGripDataArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct DisposableWrapperRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct FactoryRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct GeometryOverruleRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct GripOverruleRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct Grips { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct HighlightOverruleRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct HRSRC__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct LayerStateManagerReactorImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct LayoutManagerReactorImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeCurve3dArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeDrawableOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeDynamicBlockPropertyArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeEntry { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeGeometryOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeGripOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeHighlightOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeObjectOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeOsnapOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeSmartBlockPropertyArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeSubentityOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeTransformOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ObjectOverruleRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ObjectSnapContext_Params { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ObjectSnapInfo_Params { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct OdMgObjectReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct OsnapOverruleRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct Point3d_Params { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ProfileCurve2d { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ProgressCallbackRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct RXClassRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct SecurityParams { }
internal enum SplineType {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ToZcCellRange { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct UnmanagedPointCloudColorSchemeCollectionReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ValueRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct VariableRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct VariablesRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct Zc3PointAngleConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcAngleConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcArray<T0> { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcAutoConstrainEvaluationCallback { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcCenterPointConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcCmColor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcCmEntityColor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcCmTransparency { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcColinearConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcCompositeConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConcentricConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrained2PointsConstructionLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedArc { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedBoundedEllipse { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedBoundedLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedCircle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedConstructionLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedCurve { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedDatumLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedEllipse { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedGeometry { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedImplicitPoint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedPoint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedRigidSet
{
    public void* getConstrainedGeomAt(int a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstrainedSpline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcConstraintGroupNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcEqualCurvatureConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcEqualDistanceConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcEqualHelpParameterConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcEqualLengthConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcEqualRadiusConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcExplicitConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFdFieldEngine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFdFieldEvaluator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFdFieldEvaluatorLoader { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcFdFieldResult { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFdFieldValue { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFileDependencyManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFixedConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcG2SmoothConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsColor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsConfig
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct EffectStatus { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcGsDevice { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsGraphicsKernel { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsModel { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGsView { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcHelpParameter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcHorizontalConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcLyLayerFilter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcLyLayerGroup { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgContextualColors { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgDataAdapter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgDimensionStyleOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgDynamicLinkerReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgGeometryOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgGripMenuContext
{
    public global::ZcMgGripMenuContext* m_Ctor(global::System.Collections.Generic.IEnumerable<global::EvnoTec.ZaldeLix.Runtime.IMenuItem> a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgGripOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgHighlightOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgIBLBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgMaterialTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgObjectFactoryBase { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgObjectOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgOpenCloseTransaction { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgOsnapMode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgOsnapOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgRapidRTRenderSettingsTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgRenderEnvironmentTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgRenderSettingsTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgSkyBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgSolidBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMgVisibilityOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcMidPointConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcNormalConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcParallelConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPerpendicularConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPointCloudExtractor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPointCloudItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPointCloudItemArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPointCoincidenceConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPointCurveConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPsPlotStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcPsPlotStyleTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRadiusDiameterConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxClass
{
    public static global::ZcRxClass* myParent(global::ZcRxClass* a0) => default;
    public static char* name(global::ZcRxClass* a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxDictionary { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxDictionaryIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxDLinkerReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxDynamicLinker { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxEventReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxObject
{
    public static void delete(global::ZcRxObject* a0) { }
    public static global::ZcRxClass* isA(global::ZcRxObject* a0) => default;
    public static void operator_delete(global::ZcDbIdMappingIter* a0) { }
    public static global::ZcDbIdMappingIter* operator_new(global::System.UIntPtr a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxVariable
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct Range
    {
        public int lowerBound;
    }
    internal enum SecondaryType { kAngle = 1, kArea = 2, kBoolean = 3, kDistance = 4, kNoExtraType = 5, kSymbolName = 6, kUnitlessReal = 7 }
    internal enum StorageType { kPerDatabase = 1, kPerProfile = 2, kPerSession = 3, kPerUser = 4 }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxVariableChangedEventArgs { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxVariableChangingEventArgs { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxVariableReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcRxVariablesDictionary { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcString { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcSymmetricConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcTangentConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcTransaction { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcUnderlayLayer { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcUniqueString { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcValue
{
    internal enum DataType { k3dPoint = 1, kBuffer = 2, kColor = 3, kDate = 4, kDouble = 5, kGeneral = 6, kLong = 7, kObjectId = 8, kPoint = 9, kResbuf = 10, kString = 11, kUnknown = 12 }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcVerticalConstraint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZwDatabaseMgdPINVOKE
{
    public static void CXX11_HatchPatternDefinition_operator_delete(global::ZcGiHatchPatternDefinition* a0) { }
    public static void delete_HatchPatternDefinition(global::ZcGiHatchPatternDefinition* a0) { }
    public static double GradientFill_GradientAngle_get(global::ZcGiGradientFill* a0) => default;
    public static void GradientFill_GradientAngle_set(global::ZcGiGradientFill* a0, double a1) { }
    public static double GradientFill_GradientShift_get(global::ZcGiGradientFill* a0) => default;
    public static void GradientFill_GradientShift_set(global::ZcGiGradientFill* a0, double a1) { }
    public static bool GradientFill_IsAdjustAspect_get(global::ZcGiGradientFill* a0) => default;
    public static void GradientFill_IsAdjustAspect_set(global::ZcGiGradientFill* a0, bool a1) { }
    public static global::ZcGiGradientFill.GradientType GradientFill_Type_get(global::ZcGiGradientFill* a0) => default;
    public static void GradientFill_Type_set(global::ZcGiGradientFill* a0, global::ZcGiGradientFill.GradientType a1) { }
    public static double HatchPatternDefinition_Angle_get(global::ZcGiHatchPatternDefinition* a0) => default;
    public static double HatchPatternDefinition_BaseX_get(global::ZcGiHatchPatternDefinition* a0) => default;
    public static double HatchPatternDefinition_BaseY_get(global::ZcGiHatchPatternDefinition* a0) => default;
    public static double HatchPatternDefinition_OffsetX_get(global::ZcGiHatchPatternDefinition* a0) => default;
    public static double HatchPatternDefinition_OffsetY_get(global::ZcGiHatchPatternDefinition* a0) => default;
}
