using System;

using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

#pragma warning disable 1591

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbMLeaderStyle::SegmentAngleType")]
  public enum AngleConstraint
  {
    /// <summary>
    /// Degrees015 to Degrees060 take 1 to 4 by implicit increment; no member has 5, and DegreesHorz
    /// is 12.
    /// </summary>
    DegreesAny = 0,

    Degrees015,

    Degrees030,

    Degrees045,

    Degrees060,

    Degrees090 = 6,

    DegreesHorz = 0xc
  }

  [Wrapper("ZcDbLeader::AnnoType")]
  public enum AnnotationType
  {
    MText,
    FeatureControlFrame,
    BlockRef,
    NoAnnotation
  }

  public enum AnnotativeStates
  {
    True,
    False,
    NotApplicable
  }

  /// <summary>
  /// Each reason is its own bit so several can be combined, e.g. OnZaldeLixStartup | OnLoadRequest is
  /// 10.
  /// </summary>
  [Flags]
    public enum ApplicationLoadReasons
    {
        OnProxyDetection = 1,
        OnZaldeLixStartup = 2,
        OnCommandInvocation = 4,
        OnLoadRequest = 8,
        LoadDisabled = 0x10,
        TransparentlyLoadable = 0x20
    }

  public enum AssocFlags
  {
    FirstPoint = 1,
    /// <summary>
    /// Takes 2 by implicit increment, so the four points are separate bits and can be ORed; all
    /// four together is 15.
    /// </summary>
    SecondPoint,
    ThirdPoint = 4,
    FourthPoint = 8
  }

  public enum AttachmentPoint
  {
    /// <summary>
    /// Values 1 to 9 form a grid read row by row from TopLeft. The Base row is 10 to 12, then the
    /// Align, Fit and Mid groups take 13 to 16, 17 to 20 and 21 to 24, each in Base, Bottom,
    /// Middle, Top order.
    /// </summary>
    BaseAlign = 0xd,
    BaseCenter = 0xb,
    BaseFit = 0x11,
    BaseLeft = 0xa,
    BaseMid = 0x15,
    BaseRight = 0xc,
    BottomAlign = 0xe,
    BottomCenter = 8,
    BottomFit = 0x12,
    BottomLeft = 7,
    BottomMid = 0x16,
    BottomRight = 9,
    MiddleAlign = 15,
    MiddleCenter = 5,
    MiddleFit = 0x13,
    MiddleLeft = 4,
    MiddleMid = 0x17,
    MiddleRight = 6,
    TopAlign = 0x10,
    TopCenter = 2,
    TopFit = 20,
    TopLeft = 1,
    TopMid = 0x18,
    TopRight = 3
  }

  [Wrapper("ZcDbAuditInfo::AuditPass")]
  public enum AuditPass
  {
    Pass1 = 1,
    Pass2 = 2
  }

  public enum BitmapDeviceFlags
  {
    UseSoftwareHLR,
    For2dExportRender,
    For2dExportRenderHLR,
    ForThumbnail
  }

  [Wrapper("ZcDbMLeaderStyle::BlockConnectionType")]
  public enum BlockConnectionType
  {
    ConnectExtents,
    ConnectBase
  }

  [Wrapper("ZcDbBlockTableRecord::BlockScaling")]
  public enum BlockScaling
  {
    Any,
    Uniform
  }

  public enum BooleanOperationType
  {
    BoolUnite,
    BoolIntersect,
    BoolSubtract
  }

  public enum CellAlignment
  {
    TopLeft = 1,
    TopCenter,
    TopRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    /// <summary>
    /// Declared out of order, but the bottom row is still 7, 8, 9 from left to right, matching
    /// AttachmentPoint values 1 to 9.
    /// </summary>
    BottomCenter = 8,
    BottomLeft = 7,
    BottomRight = 9
  }

  /// <summary>
  /// None is 0, so test for it by equality; HasFlag with a zero value returns true for any value.
  /// </summary>
  [Flags]
  public enum CellClass
  {
    None = 0,
    Label = 1,
    Data = 2
  }

  public enum CellContentLayout
  {
    Flow = 1,
    StackedHorizontal = 2,
    StackedVertical = 4
  }

  public enum CellContentTypes
  {
    /// <summary>
    /// Unknown is 0 and the content kinds are single bits, so Value | Block is 5.
    /// </summary>
    Unknown,
    Value = 1,
    Field = 2,
    Block = 4
  }

  public enum CellEdgeMasks
  {
    TopMask = 1,
    /// <summary>
    /// Takes 2 by implicit increment, keeping the four edges as separate bits.
    /// </summary>
    RightMask,
    BottomMask = 4,
    LeftMask = 8
  }

  public enum CellMargins
  {
    Top = 1,
    /// <summary>
    /// Takes 2 by implicit increment, keeping the four margins as separate bits.
    /// </summary>
    Left,
    Bottom = 4,
    Right = 8
  }

  public enum CellOption
  {
    None,
    InheritCellFormat
  }

  public enum CellProperties
  {
    /// <summary>
    /// Each property after Invalid is a distinct bit, so a mask can name several, e.g. Rotation |
    /// Scale is 12.
    /// </summary>
    Invalid,
    DataType = 1,
    DataFormat = 2,
    Rotation = 4,
    Scale = 8,
    Alignment = 0x10,
    ContentColor = 0x20,
    TextStyle = 0x40,
    TextHeight = 0x80,
    AutoScale = 0x100,
    BackgroundColor = 0x200,
    MarginLeft = 0x400,
    MarginTop = 0x800,
    MarginRight = 0x1000,
    MarginBottom = 0x2000,
    ContentLayout = 0x4000,
    MergeAll = 0x8000,
    FlowDirBtoT = 0x10000,
    MarginHorzSpacing = 0x20000,
    MarginVertSpacing = 0x40000,
  }

  public enum CellStates
  {
    /// <summary>
    /// None is 0 and the others are single bits, so lock, read-only and modified states can be held
    /// together.
    /// </summary>
    None,
    ContentLocked = 1,
    ContentReadOnly = 2,
    Linked = 4,
    ContentModifiedAfterUpdate = 8,
    FormatLocked = 0x10,
    FormatReadOnly = 0x20,
    FormatModifiedAfterUpdate = 0x40
  }

  public enum CellType
  {
    Unknown,
    Integer,
    Double,
    CharPtr,
    Point,
    ObjectId,
    HardOwnerId,
    SoftOwnerId,
    HardPtrId,
    SoftPtrId,
    Bool,
    Vector
  }

  [Wrapper("ZcDbRasterImage::ClipBoundaryType")]
  public enum ClipBoundaryType
  {
    Invalid,
    Rectangle,
    Poly,
  }

  public enum CollisionType
  {
    None,
    Solid
  }

  /// <summary>
  /// Declared out of order; by value NoColumns is 0, StaticColumns 1 and DynamicColumns 2.
  /// </summary>
  public enum ColumnType
  {
    DynamicColumns = 2,
    NoColumns = 0,
    StaticColumns = 1
  }

  [Wrapper("ZcDbHelix::ConstrainType")]
  public enum ConstrainType
  {
    TurnHeight,
    Turns,
    Height
  }

  [Wrapper("ZcDbMLeaderStyle::ContentType")]
  public enum ContentType
  {
    NoneContent = 0,
    BlockContent = 1,
    MTextContent = 2,
    ToleranceContent = 3
  }

  public enum DataLinkGetSourceContext
  {
    Etransmit = 1,
    FileWatcher = 3,
    Other = 4,
    Unknown = 0,
    XrefManager = 2,
    OrignalPath = 0x100
  }

  public enum DataLinkOption
  {
    Anonymous = 1,
    DisableInLT = 4,
    None = 0,
    PersistCache = 2
  }

  public enum DataType
  {
    Unknown = 0,
    Long = 1,
    Double = 2,
    String = 4,
    Date = 8,
    Point = 0x10,
    Point3d = 0x20,
    ObjectId = 0x40,
    Buffer = 0x80,
    Resbuf = 0x100,
    General = 0x200
  }

  /// <summary>
  /// Values run 0 to 4 from Copy, then Insert restarts at 6, so no member has 5 and WblockObjects
  /// is 11.
  /// </summary>
  [Wrapper("ZcDb::DeepCloneType")]
  public enum DeepCloneType
  {
    /// <summary>
    /// The default DeepClone behavior used by Database::deepCloneObjects().
    /// </summary>
    Copy,
    /// <summary>
    /// Cloning behavior that is the same as Copy except that it
    /// excludes table entries. This is the same behavior as copy
    /// would exhibit if preserveTableEntries is true.
    /// </summary>
    Explode,
    /// <summary>
    /// Cloning behavior that relaxes rules that are specific to block
    /// table records.
    /// </summary>
    Block,
    /// <summary>
    /// Cloning Behavior that guarantees that the endBlock section of
    /// a source drawing gets entries into the table entries of the
    /// destination.
    /// </summary>
    XrefBind,
    /// <summary>
    /// Cloning behavior that won't assume ownership of TABLE entries
    /// and creates TABLE entries as they are encountered.
    /// </summary>
    SymbolTableMerge,

    /// <summary>
    /// The default DeepClone behavior used for insert(Database, AcDbIdMapping).
    /// </summary>
    Insert = 6,

    /// <summary>
    /// The default DeepClone behavior used for Database::wblock().
    /// </summary>
    Wblock,

    /// <summary>
    /// Used when cloning objects but guarantees to call cloneFrom instead 
    /// of calling AcDbObject.clone().
    /// </summary>
    Objects,

    /// <summary>
    /// The Cloning behavior used for symbol table cloning when inserting an embedded
    /// drawing. This Deep Clone forces Table Entries to import to the host database,
    /// as opposed to using the equivalent host database table entry.
    /// </summary>
    XrefInsert,

    /// <summary>
    /// Same as Insert except that it does not exclude table entries.
    /// </summary>
    InsertCopy,

    /// <summary>
    /// Copy an object or set of objects to a new database. This type is used only
    /// by wblock objects mode (SaveAsR13 command).
    /// </summary>
    WblockObjects,
  }

  [Wrapper("ZcGiViewportTraits::DefaultLightingType")]
  public enum DefaultLightingType
  {
    OneDistantLight,
    TwoDistantLights
  }

  [Wrapper("DimArrowFlags")]
    public enum DimArrowFlag
    {
        FirstArrow,
        SecondArrow
    }

  public enum DimAssocPointType
  {
    /// <summary>
    /// Names are aliases over 0 to 3 and which one fits depends on the dimension kind. Converting a
    /// value to text may yield any of the names that share it.
    /// </summary>
    Xline1Point = 0,
    Xline2Point = 1,
    OriginPoint = 0,
    DefiningPoint = 1,
    Xline1Start = 0,
    Xline1End = 1,
    Xline2Start = 2,
    Xline2End = 3,
    VertexPoint = 2,
    ChordPoint = 0,
    CenterPoint = 1,
    FarChordPoint = 1,
    OverrideCenterPoint = 2,
    AngLineStart = 2,
    JogPoint = 3,
    AngLineEnd = 3,
    LeaderPoint = 0
  }

  public enum DimensionCenterMarkType
  {
    Line = 1,
    /// <summary>
    /// Mark is 0, so a default-initialised value reads as Mark.
    /// </summary>
    Mark = 0,
    None = 2
  }

  [Wrapper("ZcDb::DragStatus")]
  public enum DragStatus
  {
    DragAbort = 2,
    DragEnd = 1,
    DragStart = 0
  }

  [Wrapper("ZcDbMLeaderStyle::DrawLeaderOrderType")]
  public enum DrawLeaderOrderType
  {
    DrawLeaderHeadFirst,
    DrawLeaderTailFirst
  }

  [Wrapper("ZcDbMLeaderStyle::DrawMLeaderOrderType")]
  public enum DrawMLeaderOrderType
  {
    DrawContentFirst,
    DrawLeaderFirst
  }

  [Wrapper("ZcDb::DuplicateRecordCloning")]
  public enum DuplicateRecordCloning
  {
    NotApplicable,
    Ignore,
    Replace,
    RefMangleName,
    MangleName,
    UnmangleName
  }

  /// <summary>
  /// Declaration order is not numeric order, e.g. AC2To20 is 4 and AC2To10 is 5. Several names
  /// share a value, such as AC1015 and vAC15 at 23.
  /// </summary>
  public enum DwgVersion
  {
    MC0To0 = 0,
    AC1To2,
    AC1To40,
    AC1To50,
    AC2To10 = 5,
    AC2To20 = 4,
    AC2To21 = 6,
    AC2To22 = 7,
    AC1001 = 8,
    AC1002,
    AC1003,
    AC1004,
    AC1005,
    AC1006,
    AC1007,
    AC1008,
    AC1009,
    AC1010 = 0x11,
    AC1011,
    AC1012,
    AC1013,
    AC1014,
    AC1015 = 0x17,
    AC1021 = 0x1b,
    AC1024 = 0x1d,
    AC1027 = 0x1f,
    AC1032 = 0x21,
    AC1500 = 0x16,
    AC1800 = 0x19,
    AC1800a = 0x18,
    AC2100a = 0x1a,
    AC2400a = 28,
    AC2700a = 30,
    /// <summary>
    /// Current is 31, the value of AC1027, while AC1032 and vAC32 are 33, above it.
    /// </summary>
    Current = 31,
    /// <summary>
    /// Enum alias - the same as Current.
    /// </summary>
    Newest = 31,
    /// <summary>
    /// Unknown and Max sit at 254 and 255, well above every named version.
    /// </summary>
    Unknown = 254,
    Max = 255,
    vAC025 = 9,
    vAC026 = 10,
    vAC09 = 11,
    vAC10 = 13,
    vAC12 = 0x10,
    vAC13 = 0x13,
    vAC14beta = 20,
    vAC14 = 0x15,
    vAC15 = 0x17,
    vAC18 = 0x19,
    vAC21 = 0x1b,
    vAC24 = 0x1d,
    vAC27 = 0x1f,
    vAC32 = 0x21
  }

  [Wrapper("ZcDbDynBlockReferenceProperty::UnitsType")]
  public enum DynamicBlockReferencePropertyUnitsType
  {
    Angular = 1,
    Area = 3,
    Distance = 2,
    NoUnits = 0
  }

  [Wrapper("ZcDb::EndCaps")]
  public enum EndCap
  {
    None = 0,
    Round = 1,
    Angle = 2,
    Square = 3,
  }

  [Wrapper("ZcDbEntity::VisualStyleType")]
  public enum EntityVisualStyleType
  {
    EdgeVisualStyle = 2,
    FaceVisualStyle = 1,
    FullVisualStyle = 0
  }

  [Flags]
    public enum EraseFlags
    {
        /// <summary>
        /// -1 sets every bit, so it contains both ZeroLengthCurve and EmptyText.
        /// </summary>
        AllEmptyObj = -1,
        EmptyText = 2,
        ZeroLengthCurve = 1
    }

  [Flags]
    public enum EvalFields
    {
        NoFlags = 0,
        Recursive = 1
    }

  public enum ExposureType
  {
    Automatic,
    Logarithmic
  }

  [Flags]
    public enum FieldCodeFlags
    {
        FieldCode = 1,
        EvaluatedText = 2,
        EvaluatedChildren = 4,
        ObjectReference = 8,
        AddMarkers = 0x10,
        EscapeBackslash = 0x20,
        StripOptions = 0x40,
        PreserveFields = 0x80,
        TextField = 0x100
    }

  /// <summary>
  /// Bits 1 to 0x20 line up with the On values of FieldEvaluationOptions; Preview at 0x40 has no
  /// matching option.
  /// </summary>
  [Flags]
    public enum FieldEvaluationContext
    {
        Open = 1,
        Save = 2,
        Plot = 4,
        Etransmit = 8,
        Regen = 0x10,
        Demand = 0x20,
        Preview = 0x40
    }

  [Flags]
    public enum FieldEvaluationOptions
    {
        Disable = 0,
        OnOpen = 1,
        OnSave = 2,
        OnPlot = 4,
        OnEtransmit = 8,
        OnRegen = 0x10,
        OnDemand = 0x20,
        /// <summary>
        /// 0x3f is the OR of the six On values above (1+2+4+8+16+32 = 63).
        /// </summary>
        Automatic = 0x3f
    }

  [Flags]
    public enum FieldEvaluationStatus
    {
        /// <summary>
        /// Each status is its own bit. Success is 2, not 0, so a value with no bits set matches
        /// none of these statuses.
        /// </summary>
        NotYetEvaluated = 1,
        Success = 2,
        EvaluatorNotFound = 4,
        SyntaxError = 8,
        InvalidCode = 0x10,
        InvalidContext = 0x20,
        OtherError = 0x40
    }

  [Flags]
    public enum FieldFilingOptions
    {
        SkipFilingResult = 1
    }

  [Flags]
    public enum FieldState
    {
        Initialized = 1,
        Compiled = 2,
        Modified = 4,
        Evaluated = 8,
        HasCache = 0x10,
        HasFormattedString = 0x20
    }

  /// <summary>
  /// A default instance has both counts at 0.
  /// </summary>
  public struct FieldUpdateResult
  {
    public int NumFound;
    public int NumEvaluated;
  };

  [Wrapper("ZcDbDatabase::OpenMode")]
  public enum FileOpenMode
  {
    OpenForReadAndReadShare = 1,
    OpenForReadAndWriteNoShare,
    OpenForReadAndAllShare,
    OpenTryForReadShare
  }

  [Wrapper("ZcDbFiler::FilerType")]
  public enum FilerType
  {
    FileFiler,
    CopyFiler,
    UndoFiler,
    BagFiler,
    IdXlateFiler,
    PageFiler,
    DeepCloneFiler,
    IdFiler,
    PurgeFiler,
    WblockCloneFiler,
  }

  [Wrapper("OdPs::FillStyle")]
  public enum FillStyle
  {
    FsSolid = 0x40,
    FsCheckerboard,
    FsCrosshatch,
    FsDiamonds,
    FsHorizontalBars,
    FsSlantLeft,
    FsSlantRight,
    FsSquareDots,
    FsVerticalBars,
    FsUseObject,
    /// <summary>
    /// 0x49 is the same value as FsUseObject, the member before it, so FsLast names the last style
    /// rather than one past it.
    /// </summary>
    FsLast = 0x49
  }

  public enum FilletTrimMode
  {
    TrimNone = 0,
    TrimStart,
    TrimSecond,
    /// <summary>
    /// Numerically 3, equal to TrimStart and TrimSecond together, though the enum is not marked as
    /// flags.
    /// </summary>
    TrimBoth
  }

  [Wrapper("ZcDbHostAppServices::FindFileHint")]
  public enum FindFileHint
  {
    Default,
    FontFile,
    CompiledShapeFile,
    TrueTypeFontFile,
    EmbeddedImageFile,
    XRefDrawing,
    PatternFile,
    ArxApplication,
    FontMapFile,
    UnderlayFile,
    TextureMapFile
  }

  public enum FlowDirection
  {
    NotSet = 0,
    /// <summary>
    /// Designates that the flow direction goes from bottom to top. If the root cell's flow
    /// direction is ByStyle, and the table style's flow direction is Bottom to Top; this flow
    /// direction will get get applied to the root cell.
    /// </summary>
    BottomToTop = 0x4,
    /// <summary>
    /// The directions take 1 to 4 and NotSet is 0. ByStyle at 5 defers to the table style, as the
    /// member comments describe.
    /// </summary>
    ByStyle = 0x5,
    /// <summary>
    /// Designates that the flow direction goes from left to right. If the root cell's flow
    /// direction is ByStyle, and the table style's flow direction is Left to Right; this flow
    /// direction will get get applied to the root cell.
    /// </summary>
    LeftToRight = 1,
    /// <summary>
    /// Designates that the flow direction goes from right to left. If the root cell's flow
    /// direction is ByStyle, and the table style's flow direction is Right to Left; this flow
    /// direction will get get applied to the root cell.
    /// </summary>
    RightToLeft = 2,
    /// <summary>
    /// Designates that the flow direction goes from top to bottom. If the root cell's flow
    /// direction is ByStyle, and the table style's flow direction is Top to Bottom; this flow
    /// direction will get get applied to the root cell.
    /// </summary>
    TopToBottom = 0x3
  }

  public enum FormatOption
  {
    /// <summary>
    /// Options are single bits and may be combined. UseMaximumPrecision is 4, though it is declared
    /// after IgnoreMtextFormat at 8.
    /// </summary>
    FormatOptionNone = 0,
    /// <summary>
    /// When this flag is passed in to the formatValue or applyFormat
    /// methods, at the point of encountering a numeric or text value,
    /// '%pr_start', '%tc', '%tl', '%tr', and '%pr_end' will be 
    /// inserted into the string at the appropriate places before 
    /// the text.
    /// This space delimerater flag is used by design center to 
    /// delimit a text string that needs property substitions.
    /// </summary>
    ForEditing = 0x1,
    /// <summary>
    /// This option is used when the format string is to be used in an 
    /// expression. All double quotes (i.e., symbols in the string: '") found
    /// in the source string are prefixed by the escape symbol '\'.
    /// </summary>
    ForExpression = 0x2,

    /// <summary>
    /// When this flag is passed into the formatValue or applyFormat
    /// methods, the MTEXT formatting codes are ignored in the
    /// formatting of text values.
    /// this flag is used when the text values have top/bottom height
    /// fraction markups.
    /// </summary>
    IgnoreMtextFormat = 0x8,
    /// <summary>
    /// This option sets the format to use double precision numbers
    /// when converting doubles to text. This option is useful when converting
    /// very tiny doubles or very large doubles into text.  Since, the
    /// the default option uses the limited point precision, a very large 
    /// double will be converted to a text string of many digits in length.
    /// </summary>
    UseMaximumPrecision = 0x4
  }

  [Wrapper("ZcDbRasterVariables::FrameSettings")]
  public enum FrameSetting
  {
    /// <summary>
    /// -1 marks an invalid setting, below the valid range 0 to 3.
    /// </summary>
    ImageFrameInvalid = -1,
    ImageFrameOff = 0,
    ImageFrameAbove = 1,
    ImageFrameBelow = 2,
    ImageFrameOnNoPlot = 3,
  }

  /// <summary>
  /// GIS Layer type
  /// </summary>
  [Wrapper("ZwGISLayerType")]
  [Flags]
  public enum GISLayerType
  {
      /// <summary>
      /// Vector layer
      /// </summary>
      kVector = 0,
      /// <summary>
      /// Online map layer
      /// </summary>
      kWebMap = 1,
      /// <summary>
      /// Raster layer
      /// </summary>
      kRaster = 2,
      /// <summary>
      /// Point cloud layer
      /// </summary>
      kPointCloud = 3,
      /// <summary>
      /// DEM layer
      /// </summary>
      kDEM = 4,
      /// <summary>
      /// OSGB layer
      /// </summary>
      kOSGB = 5,
      /// <summary>
      /// Unknown
      /// </summary>
      kUnknown = 6,
  }

  [Wrapper("ZcDbGripOperations::GetGripPointsFlags")]
  [Flags]
  public enum GetGripPointsFlags
  {
    /// <summary>
    /// These are separate bits, so flags combine, e.g. GripPointsOnly | DynamicDimensionMode is 5.
    /// </summary>
    GripPointsOnly = 0x1,
    CyclableGripsOnly = 0x2,
    DynamicDimensionMode = 0x4
  };
  #pragma warning restore 1591
}
