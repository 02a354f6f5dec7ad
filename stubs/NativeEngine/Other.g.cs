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
internal static unsafe partial class IdMappingIter
{
    public static global::ZcDbIdMappingIter* idMappingIter_new_ZcDbIdMapping(global::ZcDbIdMappingIter* a0, global::ZcDbIdMapping* a1) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct LayerStateManagerReactorImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct LayoutManagerReactorImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeCurve3dArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct NativeDrawableOverrule { }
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
internal enum SplineType {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ToZcCellRange { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct UnmanagedPointCloudColorSchemeCollectionReactor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ValueRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct VariableRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct VariablesRoot { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct Zc3PointAngleConstraint { }
internal static unsafe partial class ZcadTextEditor
{
    public static void delete(global::ZcCmColor* a0, int a1) { }
    public static global::ZcCmColor* @new(int a0) => default;
    public static void* zcdbCreateTextEditor(global::ZcDbMText* a0) => default;
    public static double zcdbTextEditorActualHeight(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorActualWidth(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorAutoCAPS(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorAutoListEnabled(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorBackgroundFillEnabled(global::ZcDbTextEditorWipeout* a0) => default;
    public static double zcdbTextEditorBackgroundScaleFactor(global::ZcDbTextEditorWipeout* a0) => default;
    public static bool zcdbTextEditorCanChangeCase(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorCanStack(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorCanSupportLanguage(global::ZcDbTextEditorSelection* a0, global::Charset a1) => default;
    public static bool zcdbTextEditorCanUnStack(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorChangeToLowercase(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorChangeToUppercase(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorClearSelection(global::ZcDbTextEditor* a0) => default;
    public static void zcdbTextEditorColumnDelete(global::ZcDbTextEditorColumn* a0) { }
    public static double zcdbTextEditorColumnHeight(global::ZcDbTextEditorColumn* a0) => default;
    public static void* zcdbTextEditorColumns(global::ZcDbTextEditor* a0) => default;
    public static void* zcdbTextEditorColumnsAt(global::ZcDbTextEditorColumns* a0, int a1) => default;
    public static bool zcdbTextEditorColumnsAutoHeight(global::ZcDbTextEditorColumns* a0) => default;
    public static int zcdbTextEditorColumnscount(global::ZcDbTextEditorColumns* a0) => default;
    public static int zcdbTextEditorColumnSetHeight(global::ZcDbTextEditorColumn* a0, double a1) => default;
    public static double zcdbTextEditorColumnsGutter(global::ZcDbTextEditorColumns* a0) => default;
    public static bool zcdbTextEditorColumnsIsFlowReversed(global::ZcDbTextEditorColumns* a0) => default;
    public static int zcdbTextEditorColumnsMaxCount() => default;
    public static int zcdbTextEditorColumnsSetAutoHeight(global::ZcDbTextEditorColumns* a0, bool a1) => default;
    public static int zcdbTextEditorColumnsSetCount(global::ZcDbTextEditorColumns* a0, int a1) => default;
    public static int zcdbTextEditorColumnsSetGutter(global::ZcDbTextEditorColumns* a0, double a1) => default;
    public static int zcdbTextEditorColumnsSetIsFlowReversed(global::ZcDbTextEditorColumns* a0, bool a1) => default;
    public static int zcdbTextEditorColumnsSetTotalWidth(global::ZcDbTextEditorColumns* a0, double a1) => default;
    public static int zcdbTextEditorColumnsSetType(global::ZcDbTextEditorColumns* a0, global::ZcDbMText.ColumnType a1) => default;
    public static int zcdbTextEditorColumnsSetWidth(global::ZcDbTextEditorColumns* a0, double a1) => default;
    public static double zcdbTextEditorColumsTotalWidth(global::ZcDbTextEditorColumns* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.ColumnType zcdbTextEditorColumsType(global::ZcDbTextEditorColumns* a0) => default;
    public static double zcdbTextEditorColumsWidth(global::ZcDbTextEditorColumns* a0) => default;
    public static int zcdbTextEditorCombineParagraphs(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorConvertToPlainText(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorCurrentStyle(global::ZcDbTextEditor* a0) => default;
    public static int zcdbTextEditorCursorSetLocation(global::ZcDbTextEditorCursor* a0, global::ZcDbTextEditorLocation* a1) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.TextEditorSelectionbase.FlowAlign zcdbTextEditorDefaultStackAlignment(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorDefaultStackScale(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorDefinedHeight(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorDefinedWidth(global::ZcDbTextEditor* a0) => default;
    public static void zcdbTextEditorDeleteLoaction(global::ZcDbTextEditorLocation* a0) { }
    public static double zcdbTextEditorFirstIndent(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorFontCount(global::ZcDbTextEditor* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.TextEditorParagraph.AlignmentType zcdbTextEditorGetAlignment(global::ZcDbTextEditorParagraph* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.AttachmentPoint zcdbTextEditorGetAttachment(global::ZcDbTextEditor* a0) => default;
    public static void* zcdbTextEditorGetFieldObject(global::ZcDbTextEditorSelection* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.TextEditorParagraph.NumberingType zcdbTextEditorGetParaNumberingType(global::ZcDbTextEditorParagraph* a0) => default;
    public static bool zcdbTextEditorIsVerticalSHX(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorIsVerticalTTF(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorLeftIndent(global::ZcDbTextEditorParagraph* a0) => default;
    public static double zcdbTextEditorLineSpaceFactor(global::ZcDbTextEditorParagraph* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.TextEditorParagraph.LineSpacingStyle zcdbTextEditorLineSpaceStyle(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorMakeSelection(global::ZcDbTextEditor* a0, global::ZcDbTextEditorLocation* a1, global::ZcDbTextEditorLocation* a2) => default;
    public static double zcdbTextEditorMaxBackgroundScaleFactor() => default;
    public static double zcdbTextEditorMaxStackScale() => default;
    public static double zcdbTextEditorMinBackgroundScaleFactor() => default;
    public static double zcdbTextEditorMinStackScale() => default;
    public static bool zcdbTextEditorNumberingEnabled(global::ZcDbTextEditor* a0) => default;
    public static int zcdbTextEditorParaContinueNumbering(global::ZcDbTextEditorParagraph* a0) => default;
    public static void zcdbTextEditorParaDelete(global::ZcDbTextEditorParagraph* a0) { }
    public static double zcdbTextEditorParaMaxLineSpacingFactor(global::ZcDbTextEditorParagraph* a0) => default;
    public static double zcdbTextEditorParaMaxSpacingValue(global::ZcDbTextEditorParagraph* a0) => default;
    public static double zcdbTextEditorParaMinLineSpacingFactor(global::ZcDbTextEditorParagraph* a0) => default;
    public static double zcdbTextEditorParaMinSpacingValue(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorParaRestartNumbering(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorParaTabsCount(global::ZcDbTextEditorParagraph* a0) => default;
    public static void zcdbTextEditorRedraw(global::ZcDbTextEditor* a0) { }
    public static int zcdbTextEditorRemoveAllFormatting(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorRemoveCharacterFormatting(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorRemoveParagraphFormatting(global::ZcDbTextEditorSelection* a0) => default;
    public static double zcdbTextEditorRightIndent(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorSelectAll(global::ZcDbTextEditor* a0) => default;
    public static void zcdbTextEditorSetAlignment(global::ZcDbTextEditorParagraph* a0, global::ZcDbTextEditorParagraph.AlignmentType a1) { }
    public static int zcdbTextEditorSetAttachment(global::ZcDbTextEditor* a0, global::ZcDbMText.AttachmentPoint a1) => default;
    public static int zcdbTextEditorSetAutoCAPS(global::ZcDbTextEditor* a0, bool a1) => default;
    public static int zcdbTextEditorSetAutoListEnabled(global::ZcDbTextEditor* a0, bool a1) => default;
    public static int zcdbTextEditorSetBackgroundFillEnabled(global::ZcDbTextEditorWipeout* a0, bool a1) => default;
    public static int zcdbTextEditorSetBackgroundScaleFactor(global::ZcDbTextEditorWipeout* a0, double a1) => default;
    public static int zcdbTextEditorSetDefaultStackAlignment(global::ZcDbTextEditor* a0, global::ZcDbTextEditorSelectionBase.FlowAlign a1) => default;
    public static int zcdbTextEditorSetDefaultStackScale(global::ZcDbTextEditor* a0, double a1) => default;
    public static int zcdbTextEditorSetDefinedHeight(global::ZcDbTextEditor* a0, double a1) => default;
    public static int zcdbTextEditorSetDefinedWidth(global::ZcDbTextEditor* a0, double a1) => default;
    public static int zcdbTextEditorSetFirstIndent(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetLeftIndent(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetLineSpaceFactor(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetLineSpaceStyle(global::ZcDbTextEditorParagraph* a0, global::ZcDbTextEditorParagraph.LineSpacingStyle a1) => default;
    public static int zcdbTextEditorSetNumberingEnabled(global::ZcDbTextEditor* a0, bool a1) => default;
    public static int zcdbTextEditorSetParaNumberingType(global::ZcDbTextEditorParagraph* a0, global::ZcDbTextEditorParagraph.NumberingType a1) => default;
    public static int zcdbTextEditorSetRightIndent(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetSpaceAfter(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetSpaceBefore(global::ZcDbTextEditorParagraph* a0, double a1) => default;
    public static int zcdbTextEditorSetTabOnlyDelimiter(global::ZcDbTextEditor* a0, bool a1) => default;
    public static int zcdbTextEditorSetTextHeight(global::ZcDbTextEditor* a0, double a1) => default;
    public static int zcdbTextEditorSetUseBackgroundColor(global::ZcDbTextEditorWipeout* a0, bool a1) => default;
    public static bool zcdbTextEditorSingleFieldSelected(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorSingleStackSelected(global::ZcDbTextEditorSelection* a0) => default;
    public static double zcdbTextEditorSpaceAfter(global::ZcDbTextEditorParagraph* a0) => default;
    public static double zcdbTextEditorSpaceBefore(global::ZcDbTextEditorParagraph* a0) => default;
    public static int zcdbTextEditorStack(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorStackCount(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorStyleAnnotative(global::ZcDbTextEditor* a0, int a1) => default;
    public static int zcdbTextEditorStyleCount(global::ZcDbTextEditor* a0) => default;
    public static bool zcdbTextEditorTabOnlyDelimiter(global::ZcDbTextEditor* a0) => default;
    public static double zcdbTextEditorTextHeight(global::ZcDbTextEditor* a0) => default;
    public static int zcdbTextEditorUnStack(global::ZcDbTextEditorSelection* a0) => default;
    public static int zcdbTextEditorUpdateField(global::ZcDbTextEditorSelection* a0) => default;
    public static bool zcdbTextEditorUseBackgroundColor(global::ZcDbTextEditorWipeout* a0) => default;
    public static void* zcdbTextEditorWipeout(global::ZcDbTextEditor* a0) => default;
    public static global::ZcCmColor* zcdbTextEditorWipeoutBackgroundFillColor(global::ZcDbTextEditorWipeout* a0, global::ZcCmColor* a1) => default;
    internal static unsafe partial class ErrorStatus
    {
        public static int OK;
    }
}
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
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcFileDependencyInfo { }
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
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZwDatabaseMgdPINVOKE { }
