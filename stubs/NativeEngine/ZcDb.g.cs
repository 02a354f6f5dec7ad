// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb2dPolyline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb2dVertex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb2LineAngularDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb3dPolyline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb3dPolylineVertex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb3dProfile
{
    public global::System.IntPtr getEntity() => default;
    public bool isClosed() => default;
    public bool isEdge() => default;
    public bool isFace() => default;
    public bool isPlanar() => default;
    public bool isSubent() => default;
    public bool isValid() => default;
    public int setEntity(global::ZcDbEntity* a0) => default;
    public int setRef(global::ZcDbPathRef* a0) => default;
    public int setRef(global::ZcDbVertexRef* a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb3dSolid { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDb3PointAngularDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAbstractViewTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcDbActionsToEvaluateCallback { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAlignedDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAlignment { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAnnotationScale { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbArc { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbArcDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbArray_GraphNode_ { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssoc2dConstraintCallback { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssoc2dConstraintGroup { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocAction { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocActionBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocActionParam { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocArrayCommonParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocArrayParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocArrayPathParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocArrayPolarParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocArrayRectangularParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocBlendSurfaceActionBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocCompoundActionParam { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocDependency { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocDependencyBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocEvaluationCallback { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocGeomDependency { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocParamBasedActionBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPathBasedSurfaceActionBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocPersSubentityId { }
internal enum ZcDbAssocStatus {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocSurfaceActionBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocVariable
{
    public static void addGlobalCallback(global::ZcDbAssocVariableCallback* a0) { }
    public static int evaluatorId(global::ZcDbAssocVariable* a0) => default;
    public static int getDescription(global::ZcDbAssocVariable* a0) => default;
    public static int getExpression(global::ZcDbAssocVariable* a0) => default;
    public static int getName(global::ZcDbAssocVariable* a0) => default;
    public static global::ZcDbAssocVariableCallback* globalCallback() => default;
    public static void removeGlobalCallback(global::ZcDbAssocVariableCallback* a0) { }
    public static void* value(global::ZcDbAssocVariable* a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcDbAssocVariableCallback { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocVertexActionParam { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAssocZsmBodyActionParam { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAttribute { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAttributeDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbAuditInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlkParamPropertyDescriptorArray
{
    public int mLogicalLen;
    public long mpItems;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockElement { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockParameter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockPropertiesTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockReference { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockTableRecordIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBlockTagPropertyDescriptorArray
{
    public int mLogicalLen;
    public long mpItems;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBody { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbBPTAuditError { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCircle
{
    public static double ZcDbCircle_radius(global::ZcDbCircle* a0) => default;
    public static void ZcDbCircle_setRadius(global::ZcDbCircle* a0, double a1) { }
    public static void ZcDbCircle_setThickness(global::ZcDbCircle* a0, double a1) { }
    public static double ZcDbCircle_thickness(global::ZcDbCircle* a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCompositeFilteredBlockIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCompoundObjectId { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCurve { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCustomOsnapInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbCustomOsnapMode2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataAdapterManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataAdapterProvider { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDatabase { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDatabaseSummaryInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataCell { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataColumn { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataLink { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataLinkManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDataTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDate { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDetailSymbol { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDetailViewStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDgnDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDgnUnderlayItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDiametricDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDictionary { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDictionaryIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDictionaryWithDefault { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimAssoc { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimDataPtrArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimensionStyleOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimStyleTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDimStyleTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDwfDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDwfReference { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDwgFiler
{
    public global::EvnoTec.ZaldeLix.Runtime.ErrorStatus filerStatus() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.FilerType filerType() => default;
    public int readAddress(void** a0) => default;
    public int readBinaryChunk(byte** a0, int* a1) => default;
    public int readBoolean(bool* a0) => default;
    public int readByte(byte* a0) => default;
    public int readBytes(byte* a0, int a1) => default;
    public int readDouble(double* a0) => default;
    public int readHandle(global::ZcDbHandle* a0) => default;
    public int readHardOwnershipId(global::ZcDbObjectId* a0) => default;
    public int readHardPointerId(global::ZcDbObjectId* a0) => default;
    public int readInt16(short* a0) => default;
    public int readInt32(int* a0) => default;
    public int readInt64(long* a0) => default;
    public int readPoint2d(global::ZcGePoint2d* a0) => default;
    public int readPoint3d(global::ZcGePoint3d* a0) => default;
    public int readScale3d(global::ZcGeScale3d* a0) => default;
    public int readSoftOwnershipId(global::ZcDbObjectId* a0) => default;
    public int readSoftPointerId(global::ZcDbObjectId* a0) => default;
    public int readString(char** a0) => default;
    public int readUInt16(ushort* a0) => default;
    public int readUInt32(uint* a0) => default;
    public int readUInt64(ulong* a0) => default;
    public int readVector2d(global::ZcGeVector2d* a0) => default;
    public int readVector3d(global::ZcGeVector3d* a0) => default;
    public void resetFilerStatus() { }
    public int seek(long a0, int a1) => default;
    public void setFilerStatus(int a0) { }
    public long tell() => default;
    public int writeAddress(void* a0) => default;
    public int writeBinaryChunk(byte* a0, int a1) => default;
    public int writeBoolean(bool a0) => default;
    public int writeByte(byte a0) => default;
    public int writeBytes(byte* a0, int a1) => default;
    public int writeDouble(double a0) => default;
    public int writeHandle(global::ZcDbHandle* a0) => default;
    public int writeHardOwnershipId(global::ZcDbObjectId* a0) => default;
    public int writeHardPointerId(global::ZcDbObjectId* a0) => default;
    public int writeInt16(short a0) => default;
    public int writeInt32(int a0) => default;
    public int writeInt64(long a0) => default;
    public int writePoint2d(global::ZcGePoint2d* a0) => default;
    public int writePoint3d(global::ZcGePoint3d* a0) => default;
    public int writeScale3d(global::ZcGeScale3d* a0) => default;
    public int writeSoftOwnershipId(global::ZcDbObjectId* a0) => default;
    public int writeSoftPointerId(global::ZcDbObjectId* a0) => default;
    public int writeString(char* a0) => default;
    public int writeUInt16(ushort a0) => default;
    public int writeUInt32(uint a0) => default;
    public int writeUInt64(ulong a0) => default;
    public int writeVector2d(global::ZcGeVector2d* a0) => default;
    public int writeVector3d(global::ZcGeVector3d* a0) => default;
}
internal enum ZcDbDwgVersion {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDxfFiler
{
    public bool atEndOfObject() => default;
    public bool atEOF() => default;
    public bool atExtendedData() => default;
    public bool atSubclassData(char* a0) => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.FilerType filerType() => default;
    public int precision() => default;
    public void pushBackItem() { }
    public int readResBuf(global::resbuf* a0) => default;
    public void resetFilerStatus() { }
    public void setPrecision(int a0) { }
    public long tell() => default;
    public int writeBoolean(int a0, bool a1) => default;
    public int writeByte(int a0, byte a1) => default;
    public int writeBytes(int a0, byte* a1, int a2) => default;
    public int writeDouble(int a0, double a1, int a2) => default;
    public int writeHandle(int a0, global::ZcDbHandle* a1) => default;
    public int writeInt16(int a0, short a1) => default;
    public int writeInt32(int a0, int a1) => default;
    public int writeInt64(int a0, long a1) => default;
    public int writeObjectId(int a0, global::ZcDbObjectId* a1) => default;
    public int writePoint2d(int a0, global::ZcGePoint2d* a1, int a2) => default;
    public int writePoint3d(int a0, global::ZcGePoint3d* a1, int a2) => default;
    public int writeResBuf(global::resbuf* a0) => default;
    public int writeScale3d(int a0, global::ZcGeScale3d* a1, int a2) => default;
    public int writeString(int a0, char* a1) => default;
    public int writeUInt16(int a0, ushort a1) => default;
    public int writeUInt32(int a0, uint a1) => default;
    public int writeUInt64(int a0, ulong a1) => default;
    public int writeVector2d(int a0, global::ZcGeVector2d* a1, int a2) => default;
    public int writeVector3d(int a0, global::ZcGeVector3d* a1, int a2) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDynBlockReferenceProperty { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbDynBlockReferencePropertyArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEdgeRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEllipse { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEntity { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEvalConnectable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEvalExpr { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEvalGraph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbEvalVariant { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbExtents { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbExtrudedSurface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFace { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFaceRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFaceRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFcf { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbField { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFilter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFilteredBlockIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFormattedTableData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbFullSubentPath { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoCoordinateSystem { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoCoordinateSystemCategory { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoCoordinateSystemImp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoCoordinateSystemTransformer { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoLocation
{
    internal enum TypeOfCoordinates {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoMap { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeometryOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeomRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoPositionMarker
{
    internal enum TextAlignmentType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGeoProjectionParameter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGISLayer { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGISLayerGroup { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGISMapLayer { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGradientBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGraph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGraphNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGripData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGripDataPtrArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGripOperations
{
    internal enum ReturnValue { eOk = 0, eFailure = 1, eGetNewGripPoints = 2, eGripHotToWarm = 3, eNoRedrawGrip = 4 }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGripOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGroundPlaneBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbGroup { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHatch
{
    internal enum HatchEdgeType { CircArc = 1, EllipseArc = 2, Line = 3, Spline = 4 }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHelix { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHighlightOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHomeView { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHostApplicationProgressMeter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHostApplicationServices { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbHyperlinkCollection { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIBLBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIdMapping { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIdMappingIter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbImage { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbImageBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIndex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIndexUpdateData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbIntArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbInterferencePE { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayerFilter { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayerIndex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayerStateManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayerTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayerTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayout { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLayoutManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLeader { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLight { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLine { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLinetypeTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLinkedData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLinkedTableData { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLoftedSurface
{
    public int endContinuity(bool a0) => default;
    public double endMagnitude(bool a0) => default;
    public global::System.IntPtr getCrossSectionProfile(int a0) => default;
    public global::System.IntPtr getGuideProfile(int a0) => default;
    public void getLoftOptions(global::ZcDbLoftOptions* a0) { }
    public global::System.IntPtr getPathEntity() => default;
    public global::System.IntPtr getPathProfile() => default;
    public int numCrossSections() => default;
    public int numGuideCurves() => default;
    public int setEndContinuity(int a0, bool a1) => default;
    public int setEndMagnitude(double a0, bool a1) => default;
    public int setLoftOptions(global::ZcDbLoftOptions* a0) => default;
    public int setStartContinuity(int a0, bool a1) => default;
    public int setStartMagnitude(double a0, bool a1) => default;
    public int startContinuity(bool a0) => default;
    public double startMagnitude(bool a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLoftOptions
{
    public static global::Zcad.ErrorStatus CheckPathCurve(global::ZcDbLoftOptions* a0, global::ZcDbEntity* a1, byte a2) => default;
    public static global::ZcDbLoftOptions* Ctor(global::ZcDbLoftOptions* a0, global::ZcDbLoftOptions* a1) => default;
    public static void Dtor(global::ZcDbLoftOptions* a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLoftProfile
{
    public short continuity() => default;
    public double magnitude() => default;
    public void setContinuity(short a0) { }
    public void setMagnitude(double a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLongTransaction { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbLongTransWorkSetIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMatchProperties { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMaterial { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMInsertBlock { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMLeader { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMLeaderStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMlineStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbModelDocViewStyle
{
    public static bool isModifiedForRecompute(global::ZcDbModelDocViewStyle* a0) => default;
    public static void setToDefault(global::ZcDbModelDocViewStyle* a0, global::ZcDbDatabase* a1) { }
    internal enum AttachmentPoint {  }
    internal enum TextAlignment {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMPolygon { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMPolygonCrossing { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMPolygonCrossingArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMPolygonNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMText
{
    internal enum AttachmentPoint {  }
    internal enum ColumnType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMTextFragment { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbMultiModesGripPE
{
    [StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct GripMode { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbNurbSurface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectContext { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectContextCollection { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectContextCollectionIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectContextManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectIdArray
{
    public static global::System.IntPtr create() => default;
    public static void delete(global::ZcDbObjectIdArray* a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectIdGraph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectIdGraphNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbObjectOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbOle2Frame { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbOrdinateDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbOsnapOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbOsnapPointRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbParameterInterface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbParameterValueSet { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbParameterValueSetIncrement { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbParameterValueSetList { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbParameterValueSetMinMax { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPathRef
{
    public bool isEqualTo(global::ZcGeCurve3d* a0) => default;
    public bool isReferencePath() => default;
    public void setRefs(global::System.IntPtr[] a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPdfDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPdfReference { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPlaneSurface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPlotSettings { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPlotSettingsValidator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPoint { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloud { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudClassificationColorRamp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudColorMap { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudColorRamp { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudCrop { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudDefEx
{
    public static int classVersion() => default;
    public static int entityCount(global::ZcDbPointCloudDefEx* a0, long a1) => default;
    public static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus load(global::ZcDbPointCloudDefEx* a0) => default;
    public static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus unload(global::ZcDbPointCloudDefEx* a0) => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointCloudEx
{
    public static void addCroppingBoundary(global::ZcDbPointCloudEx* a0, global::ZcDbPointCloudCrop* a1) { }
    public static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus clearCropping(global::ZcDbPointCloudEx* a0) => default;
    public static global::ZcPointCloudItem* findRegionItem(global::ZcDbPointCloudEx* a0, int a1) => default;
    public static void* getCropping(global::ZcDbPointCloudEx* a0, int a1) => default;
    public static int getCroppingCount(global::ZcDbPointCloudEx* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.PointCloudDispOptionOutOfRange getElevationOutOfRangeBehavior(global::ZcDbPointCloudEx* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.PointCloudDispOptionOutOfRange getIntensityOutOfRangeBehavior(global::ZcDbPointCloudEx* a0) => default;
    public static double getMaxElevation(global::ZcDbPointCloudEx* a0) => default;
    public static int getMaxIntensity(global::ZcDbPointCloudEx* a0) => default;
    public static double getMinElevation(global::ZcDbPointCloudEx* a0) => default;
    public static int getMinIntensity(global::ZcDbPointCloudEx* a0) => default;
    public static global::System.IntPtr getPointCloudDataList(global::ZcDbPointCloudEx* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.PointCloudStylizationType getStylization(global::ZcDbPointCloudEx* a0) => default;
    public static bool isLockScan(global::ZcDbPointCloudEx* a0) => default;
    public static global::EvnoTec.ZaldeLix.Runtime.ErrorStatus removeLastCropping(global::ZcDbPointCloudEx* a0) => default;
    public static void setAllRegionsVisibility(global::ZcDbPointCloudEx* a0, bool a1, bool a2) { }
    public static void setAllScansVisibility(global::ZcDbPointCloudEx* a0, bool a1) { }
    public static void setElevationOutOfRangeBehavior(global::ZcDbPointCloudEx* a0, global::ZcDbPointCloudEx.DispOptionOutOfRange a1) { }
    public static void setIntensityOutOfRangeBehavior(global::ZcDbPointCloudEx* a0, global::ZcDbPointCloudEx.DispOptionOutOfRange a1) { }
    public static void setMinMaxElevation(global::ZcDbPointCloudEx* a0, double a1, double a2) { }
    public static void setMinMaxIntensity(global::ZcDbPointCloudEx* a0, int a1, int a2) { }
    public static void setRegionVisibility(global::ZcDbPointCloudEx* a0, int a1, bool a2) { }
    public static void setStylization(global::ZcDbPointCloudEx* a0, global::ZcDbPointCloudEx.StylizationType a1) { }
    internal enum DispOptionOutOfRange {  }
    internal enum StylizationType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPointRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPolyFaceMesh { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPolyFaceMeshVertex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPolygonMesh { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPolygonMeshVertex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPolyline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbPropertiesOverrule
{
    public static void list(global::ZcDbPropertiesOverrule* a0, global::ZcDbEntity* a1) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbProxyEntity { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbProxyObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRadialDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRadialDimensionLarge { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRapidRTRenderSettings
{
    public static float getFilterHeight(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static global::EvnoTec.ZaldeLix.GraphicsInterface.RapidRTFilterType getFilterType(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static float getFilterWidth(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static global::EvnoTec.ZaldeLix.GraphicsInterface.RapidRTLightingMode getLightingModel(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static int getRenderLevel(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static global::EvnoTec.ZaldeLix.DatabaseServices.RapidRTRenderTarget getRenderTarget(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static int getRenderTime(global::ZcDbRapidRTRenderSettings* a0) => default;
    public static void setFilterHeight(global::ZcDbRapidRTRenderSettings* a0, float a1) { }
    public static int setFilterType(global::ZcDbRapidRTRenderSettings* a0, global::ZcGiFilterType a1) => default;
    public static void setFilterWidth(global::ZcDbRapidRTRenderSettings* a0, float a1) { }
    public static int setLightingModel(global::ZcDbRapidRTRenderSettings* a0, global::ZcGiLightingMode a1) => default;
    public static void setRenderLevel(global::ZcDbRapidRTRenderSettings* a0, int a1) { }
    public static int setRenderTarget(global::ZcDbRapidRTRenderSettings* a0, global::ZcDbRapidRTRenderSettings.RenderTarget a1) => default;
    public static void setRenderTime(global::ZcDbRapidRTRenderSettings* a0, int a1) { }
    internal enum RenderTarget {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRasterImage { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRasterImageDef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRasterVariables { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRay { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRegion { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRenderEnvironment { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRenderGlobal { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRenderSettings
{
    public static bool isPredefined(global::ZcDbRenderSettings* a0) => default;
    public static void setIsPredefined(global::ZcDbRenderSettings* a0, bool a1) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRevolvedSurface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRevolveOptions { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbRotatedDimension { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSection { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSectionManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSectionManagerIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSectionSettings { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSectionSymbol { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSectionViewStyle
{
    public global::EvnoTec.ZaldeLix.DatabaseServices.SectionViewArrowDirection arrowPosition() => default;
    public double arrowSymbolExtensionLength() => default;
    public double arrowSymbolSize() => default;
    public double bendLineLength() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.LineWeight bendLineWeight() => default;
    public double endLineLength() => default;
    public double endLineOvershoot() => default;
    public char* hatchPattern() => default;
    public double hatchScale() => default;
    public char* identifierExcludeCharacters() => default;
    public double identifierHeight() => default;
    public double identifierOffset() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.SectionViewIdentifierPosition identifierPosition() => default;
    public bool isContinuousLabeling() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.LineWeight planeLineWeight() => default;
    public int setArrowPosition(global::ZcDbSectionViewStyle.ArrowDirection a0) => default;
    public int setArrowSymbolColor(global::ZcCmColor* a0) => default;
    public int setArrowSymbolExtensionLength(double a0) => default;
    public int setArrowSymbolSize(double a0) => default;
    public int setBendLineColor(global::ZcCmColor* a0) => default;
    public int setBendLineLength(double a0) => default;
    public int setBendLineWeight(global::EvnoTec.ZaldeLix.ZcDb.LineWeight a0) => default;
    public void setContinuousLabeling(bool a0) { }
    public int setEndLineLength(double a0) => default;
    public int setEndLineOvershoot(double a0) => default;
    public int setHatchBackgroundColor(global::ZcCmColor* a0) => default;
    public int setHatchColor(global::ZcCmColor* a0) => default;
    public int setHatchScale(double a0) => default;
    public int setIdentifierColor(global::ZcCmColor* a0) => default;
    public int setIdentifierHeight(double a0) => default;
    public int setIdentifierOffset(double a0) => default;
    public int setIdentifierPosition(global::ZcDbSectionViewStyle.IdentifierPosition a0) => default;
    public int setPlaneLineColor(global::ZcCmColor* a0) => default;
    public int setPlaneLineWeight(global::EvnoTec.ZaldeLix.ZcDb.LineWeight a0) => default;
    public void setShowAllBendIdentifiers(bool a0) { }
    public void setShowAllPlaneLines(bool a0) { }
    public void setShowArrowheads(bool a0) { }
    public void setShowEndAndBendLines(bool a0) { }
    public void setShowHatching(bool a0) { }
    public void setShowViewLabel(bool a0) { }
    public int setViewLabelAlignment(global::ZcDbModelDocViewStyle.TextAlignment a0) => default;
    public int setViewLabelAttachment(global::ZcDbModelDocViewStyle.AttachmentPoint a0) => default;
    public int setViewLabelOffset(double a0) => default;
    public int setViewLabelTextColor(global::ZcCmColor* a0) => default;
    public int setViewLabelTextHeight(double a0) => default;
    public bool showAllBendIdentifiers() => default;
    public bool showAllPlaneLines() => default;
    public bool showArrowheads() => default;
    public bool showEndAndBendLines() => default;
    public bool showHatching() => default;
    public bool showViewLabel() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.ModelDocViewLabelAlignmentType viewLabelAlignment() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.ModelDocViewLabelAttachmentPoint viewLabelAttachment() => default;
    public double viewLabelOffset() => default;
    public char* viewLabelPattern() => default;
    public double viewLabelTextHeight() => default;
    internal enum ArrowDirection {  }
    internal enum IdentifierPosition {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbShape { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSkyBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSolid { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSolidBackground { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSortentsTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSpatialFilter
{
    public bool isInverted() => default;
    public void setInverted(bool a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSpline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbStub { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSubDMesh { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcDbSubentGeometry { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSubentId { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSubentityOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSubentRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSun { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSurface
{
    internal enum WireframeType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSurfaceTrimInfo
{
    internal enum TrimRelation {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSweepOptions { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSweptSurface { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSymbolTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSymbolTableIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbSymbolTableRecord
{
    public bool isDependent() => default;
    public bool isResolved() => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTableContent { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTableIterator
{
    public static void ZcDbTableIterator_delete(global::ZcDbTableIterator* a0) { }
    public static bool ZcDbTableIterator_done(global::ZcDbTableIterator* a0) => default;
    public static global::ZcDbTableIterator* ZcDbTableIterator_new(global::ZcDbTable* a0, int a1, int a2, int a3, int a4) => default;
    public static void ZcDbTableIterator_next(global::ZcDbTableIterator* a0) { }
    public static void ZcDbTableIterator_start(global::ZcDbTableIterator* a0) { }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTableStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTableTemplate { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTagBlockReferenceProperty { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTagEvalConnectable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTagEvalExpr { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTagEvalGraph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbText { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorColumn { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorColumns { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorLocation { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorParagraph
{
    internal enum AlignmentType {  }
    internal enum LineSpacingStyle {  }
    internal enum NumberingType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorSelection { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorSelectionBase
{
    internal enum FlowAlign {  }
    internal enum InsertTextType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextEditorWipeout { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextStyleTable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTextStyleTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTrace { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTransactionManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbTransformOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUCSTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUnderlayDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUnderlayFile { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUnderlayHost { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUnderlayItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbUnderlayReference { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbVertex { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbVertexRef { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewBorder { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewport { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewportTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewRepBlockReference { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewSymbol { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbViewTableRecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbVisibilityOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbVisualStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbVoidPtrArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbWipeout { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbXline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbXrecord { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbXrecordIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbXrefGraph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcDbXrefGraphNode { }
namespace EvnoTec.ZaldeLix.ZcDb
{
    internal enum CellMargin {  }
    internal enum DragStat {  }
    internal enum FilletTrimMode {  }
    internal enum LineWeight {  }
    internal enum MaintenanceReleaseVersion {  }
    internal enum OpenMode {  }
    internal enum UnitsValue {  }
}
namespace ZcDb
{
    internal enum GripStat {  }
    internal enum Intersect {  }
    internal enum OpenMode {  }
    internal enum OsnapMode {  }
    internal enum UpdateDirection {  }
    internal enum UpdateOption {  }
    internal enum Visibility {  }
    internal enum ZcDbDwgVersion { kDHL_1032 = 1 }
}
