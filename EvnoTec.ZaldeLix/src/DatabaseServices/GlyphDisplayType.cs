/*
 * Declares the shared enumerations, small value structs, interfaces and event-handler delegates of
 * the database services namespace; none of it holds state or runs code. Several enums are bit
 * masks whose members are powers of two meant for bitwise OR, some marked with the Flags attribute
 * and some not, while the rest are plain ordinals. Many types carry a Wrapper attribute holding a
 * scoped type-name string. Where members appear out of numeric order, the explicit value, not the
 * position, fixes each number, and a zero that no member names is still the default of its type.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Members take the implicit values 0, 1 and 2, so default(GlyphDisplayType) is
	/// GlyphDisplayAuto.
	/// </summary>
	[Wrapper("ZcDbLight::GlyphDisplayType")]
	public enum GlyphDisplayType
	{
		GlyphDisplayAuto,
		GlyphDisplayOn,
		GlyphDisplayOff
	}

/// <summary>
/// PreDefinedGradient is 0 here, whereas HatchPatternType gives 0 to UserDefined, so a numeric cast
/// between the two types swaps predefined and user-defined.
/// </summary>
[Wrapper("ZcDbHatch::GradientPatternType")]
	public enum GradientPatternType
	{
		PreDefinedGradient,
		UserDefinedGradient
	}

[Wrapper("ZcDbProxyEntity::GraphicsMetafileType")]
	public enum GraphicsMetafileType
	{
		NoMetafile,
		BoundingBox,
		FullGraphics
	}

/// <summary>
/// Numbering starts at 1, so the zero held in the LineStyle field of a default
/// GridPropertyParameter matches neither Single nor Double.
/// </summary>
public enum GridLineStyle
	{
		Single = 1,
		Double
	}

/// <summary>
/// Bit mask of single grid lines: top 1, inside horizontal 2, bottom 4, left 8, inside vertical 16,
/// right 32. The composite members are ORs of these: HorizontalGridLines 7 = 1|2|4,
/// VerticalGridLines 56 = 8|16|32, InnerGridLines 18 = 2|16, OuterGridLines 45 = 1|4|8|32,
/// AllGridLines 63 = 7|56. Without the Flags attribute an unnamed combination such as 1|8 = 9
/// prints as the number 9 from ToString.
/// </summary>
public enum GridLineType
{
	InvalidGridLine = 0,
	HorizontalTop = 1,
	HorizontalInside = 2,
	HorizontalBottom = 4,
	HorizontalGridLines = 7,
	VerticalLeft = 8,
	VerticalInside = 16,
	InnerGridLines = 18,
	VerticalRight = 32,
	OuterGridLines = 45,
	VerticalGridLines = 56,
	AllGridLines = 63
}

/// <summary>
/// One bit per field of GridPropertyParameter, matching the field names: LineStyle 1, LineWeight 2,
/// Linetype 4, Color 8, Visibility 16, DoubleLineSpacing 32. Color together with LineWeight gives
/// 8|2 = 10, and all six give 63; without the Flags attribute such sums print as numbers.
/// </summary>
public enum GridProperties
{
    Invalid = 0,
    LineStyle = 1,
    LineWeight = 2,
    Linetype = 4,
    Color = 8,
    Visibility = 16,
    DoubleLineSpacing = 32
}

/// <summary>
/// Plain value struct with public fields, so assignment copies all seven and a default instance has
/// every field at its zero value: PropertyMask is Invalid, LineWeight is LineWeight000, and
/// LineStyle is 0, which names no GridLineStyle member.
/// </summary>
[Wrapper("ZcGridProperty")]
	public struct GridPropertyParameter
	{
        //
        // Summary:
        //     Gets or sets the color of the grid lines.
        public Color Color;
        //
        // Summary:
        //     Gets or sets the spacing of the double grid lines.
        public double DoubleLineSpacing;
        //
        // Summary:
        //     Gets or sets the linestyle of the grid.
        public GridLineStyle LineStyle;
        //
        // Summary:
        //     Gets or sets the linetype of the grid.
        public ObjectId Linetype;
        //
        // Summary:
        //     Gets or sets the line weight of the grid.
        public LineWeight LineWeight;
        /// <summary>
        /// Its bits correspond by name to the other six fields, as laid out in GridProperties; a
        /// mask of 10, for example, pairs with Color and LineWeight.
        /// </summary>
        public GridProperties PropertyMask;
        //
        // Summary:
        //     Gets or sets the visibility of the grid.
        public Visibility Visibility;
    }

    [Wrapper("ZcDb::GripStat")]
	public enum GripStatus
	{
		GripsDone,
		GripsToBeDeleted,
		DimDataToBeDeleted
	}

    /// <summary>
    /// Values are sparse and declared out of order: None 0, ArrowMark 1, LeaderLineMark 5001,
    /// DoglegMark 10001, then 15001 to 15004 for the MText, underline, tolerance and block marks.
    /// They are not distinct bits, so they are told apart by equality, not by masking.
    /// </summary>
    [Wrapper("ZcDbMLeader::gsMarkType")]
	public enum GsMarkType
	{
		ArrowMark = 1,
		BlockMark = 15004,
		DoglegMark = 10001,
		LeaderLineMark = 5001,
		MTextMark = 15001,
		MTextUnderLineMark = 15002,
		None = 0,
		ToleranceMark = 15003
	}

/// <summary>
/// Edge kinds run 1 to 4 and zero names no kind, so default(HatchEdgeType) is an unnamed value.
/// </summary>
[Wrapper("ZcDbHatch::HatchEdgeType")]
	public enum HatchEdgeType
	{
		CircularArc = 2,
		EllipticalArc = 3,
		Line = 1,
		Spline = 4
	}

[Wrapper("ZcDbHatch::HatchObjectType")]
	public enum HatchObjectType
	{
		HatchObject,
		GradientObject
	}

	/// <summary>
	/// UserDefined is 0 and PreDefined 1, the reverse of GradientPatternType, with CustomDefined as
	/// a third value 2.
	/// </summary>
	public enum HatchPatternType
	{
		UserDefined,
		PreDefined,
		CustomDefined
	}

		[Wrapper("ZcDbHatch::HatchStyle")]
	public enum HatchStyle
	{
		Normal,
		Outer,
		Ignore
	}

	/// <summary>
	/// Pairs two string conversions running in opposite directions with a list of special values.
	/// </summary>
	public interface ISpecialValueConverter
	{
		/// <summary>
		/// The first argument is typed object, so an implementation must test or cast it itself;
		/// converted is passed by ref so the implementation can set it for the caller to read apart
		/// from the returned string.
		/// </summary>
		string ConvertToGlobal(object o, string value, ref bool converted);

		string ConvertToLocal(object o, string value, ref bool converted);

		string[] GetSpecialValues();
	}

	/// <summary>
	/// Parent is typed object with both accessors, so any instance can be stored or replaced and
	/// readers cast it on use.
	/// </summary>
	public interface ISubObject
	{
		object Parent
		{
            /// <summary>
            /// Gets or sets the parent.
            /// </summary>
            /// <value>The parent.</value>
            get;
            /// <summary>
            /// Sets the parent.
            /// </summary>
            /// <value>The parent.</value>
			set;
		}
	}

	/// <summary>
	/// Both positions are get-only, so an implementer decides how they are produced and callers
	/// cannot move them through this interface.
	/// </summary>
	public interface ITextEditorSelectable
	{
		TextEditorLocation EndOfText
		{
            /// <summary>
            /// Gets the end of text.
            /// </summary>
            /// <value>The end of text.</value>
			get;
		}

		TextEditorLocation StartOfText
		{
            /// <summary>
            /// Gets the start of text.
            /// </summary>
            /// <value>The start of text.</value>
			get;
		}
	}

    /// <summary>
    /// Represents the event handler that receives identifier mapping notifications from the <see cref="Database"/> object.
    /// </summary>
    public delegate void IdMappingEventHandler(object sender, IdMappingEventArgs e);

/// <summary>
/// Flags mask: Show 1, ShowUnaligned 2, Clip 4, Transparent 8; showing clipped gives 1|4 = 5, all
/// four give 15, and the unnamed zero has no option set.
/// </summary>
[Wrapper("ZcDbRasterImage::ImageDisplayOpt")]
	[Flags]
	public enum ImageDisplayOptions
	{
		Show = 1,
		ShowUnaligned = 2,
		Clip = 4,
		Transparent = 8
	}

/// <summary>
/// Invalid sits at -1, below Draft 0, so the default of the type is Draft rather than Invalid.
/// </summary>
[Wrapper("ZcDbRasterVariables::ImageQuality")]
	public enum ImageQuality
	{
		Invalid = -1,
		Draft = 0,
		High = 1
	}

/// <summary>
/// NoIndex is 0, so it is both the default and the empty mask; IndexByLayer|IndexSpatially gives 3.
/// </summary>
[Flags]
	public enum IndexCreation
	{
		IndexByLayer = 1,
		IndexSpatially = 2,
		NoIndex = 0
	}

/// <summary>
/// ExtendBoth equals ExtendThis|ExtendArgument numerically, 1|2 = 3, although no Flags attribute is
/// applied.
/// </summary>
[Wrapper("ZcDb::Intersect")]
	public enum Intersect
	{
		OnBothOperands = 0,
		ExtendThis = 1,
		ExtendArgument = 2,
		ExtendBoth = 3
	}

[Wrapper("ZcDb::JoinStyle")]
	public enum JoinStyle
	{
		StyleNone = 0,
		StyleRound = 1,
		StyleAngle = 2,
		StyleFlat = 3
    }

/// <summary>
/// Presets take implicit values by position, D65White 0 up to Custom 14, so inserting a member
/// shifts every later number.
/// </summary>
[Wrapper("ZcDbLight::LampColorPreset")]
	public enum LampColorPreset
	{
		D65White,
		Fluorescent,
		CoolWhite,
		WhiteFluorescent,
		DaylightFluorescent,
		Incandescent,
		Xenon,
		Halogen,
		Quartz,
		MetalHalide,
		Mercury,
		PhosphorMercury,
		HighPressureSodium,
		LowPressureSodium,
		Custom
	}

[Wrapper("ZcDbLight::LampColorType")]
	public enum LampColorType
	{
		Kelvin,
		Preset
	}

/// <summary>
/// Flags mask where NoNewLayerEvaluation is the empty 0 and both bits together give 3.
/// </summary>
[Flags]
	public enum LayerEvaluation
	{
		EvalAllNewLayers = 2,
		EvalNewXrefLayers = 1,
		NoNewLayerEvaluation = 0
	}

	/// <summary>
	/// These layer-state and layout delegates share the sender-plus-arguments shape, so each can
	/// back an event declaration and they differ only in the argument type.
	/// </summary>
	public delegate void LayerStateDeletedEventHandler(object sender, LayerStateDeletedEventArgs e);

	public delegate void LayerStateEventHandler(object sender, LayerStateEventArgs e);

	public delegate void LayerStateRenameEventHandler(object sender, LayerStateRenameEventArgs e);

	public delegate void LayoutCopiedEventHandler(object sender, LayoutCopiedEventArgs e);

	public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);

	public delegate void LayoutRenamedEventHandler(object sender, LayoutRenamedEventArgs e);

    [Wrapper("ZcDbMLeaderStyle::LeaderDirectionType")]
	public enum LeaderDirectionType
	{
		UnknownLeader,
		LeftLeader,
		RightLeader
	}

	[Wrapper("ZcDbMLeaderStyle::LeaderType")]
	public enum LeaderType
	{
		InVisibleLeader,
		StraightLeader,
		SplineLeader
	}

/// <summary>
/// Generic is 0 and so the default, with American 1 and International 2 declared around it.
/// </summary>
public enum LightingUnits
	{
		LightingUnitsAmerican = 1,
		LightingUnitsGeneric = 0,
		LightingUnitsInternational = 2
	}

[Wrapper("OdPs::LineEndStyle")]
	public enum LineEndStyle
	{
		LesButt = 0,
		LesSquare = 1,
		LesRound = 2,
		LesDiamond = 3,
		LesUseObject = 4
	}

/// <summary>
/// Values 0 to 3 are the drawn joins and LjsUseObject is 5, leaving 4 unnamed, unlike LineEndStyle
/// where the use-object member is 4.
/// </summary>
[Wrapper("OdPs::LineJoinStyle")]
	public enum LineJoinStyle
	{
		LjsMiter = 0,
		LjsBevel = 1,
		LjsRound = 2,
		LjsDiamond = 3,
		LjsUseObject = 5,
	}

public enum LineSpacingStyle
	{
		AtLeast = 1,
		Exactly = 2
	}

/// <summary>
/// Values run 0 to 31 without gaps; LtpUseObject and LtpLast share 31, so ToString or Enum.GetName
/// for 31 may return either name, and a switch cannot list both as separate cases.
/// </summary>
[Wrapper("OdPs::LineType")]
	public enum LineType
	{
		LtpSolid = 0,
		LtpDashed = 1,
		LtpDotted = 2,
		LtpDashDot = 3,
		LtpShortDash = 4,
		LtpMediumDash = 5,
		LtpLongDash = 6,
		LtpShortDashX2 = 7,
		LtpMediumDashX2 = 8,
		LtpLongDashX2 = 9,
		LtpMediumLongDash = 10,
		LtpMediumDashShortDashShortDash = 11,
		LtpLongDashShortDash = 12,
		LtpLongDashDotDot = 13,
		LtpLongDashDot = 14,
		LtpMediumDashDotShortDashDot = 15,
		LtpSparseDot = 16,
		LtpISODash = 17,
		LtpISODashSpace = 18,
		LtpISOLongDashDot = 19,
        LtpISOLongDashDoubleDot = 20,
        LtpISOLongDashTripleDot = 21,
        LtpISODot = 22,
        LtpISOLongDashShortDash = 23,
        LtpISOLongDashDoubleShortDash = 24,
        LtpISODashDot = 25,
        LtpISODoubleDashDot = 26,
        LtpISODashDoubleDot = 27,
        LtpISODoubleDashDoubleDot = 28,
        LtpISODashTripleDot = 29,
        LtpISODoubleDashTripleDot = 30,
        LtpUseObject = 31,
        LtpLast = 31
	}

/// <summary>
/// The TypeConverter attribute routes component-model text conversions through LineWeightConverter.
/// The three negative members are declared -2, -1, -3, outside the ascending nonnegative run, and
/// zero is LineWeight000, also the default.
/// </summary>
[TypeConverter(typeof(LineWeightConverter))]
	public enum LineWeight
	{
		ByBlock = -2,
		ByLayer = -1,
		ByLineWeightDefault = -3,
		LineWeight000 = 0,
		LineWeight005 = 5,
		LineWeight009 = 9,
		LineWeight013 = 13,
		LineWeight015 = 15,
		LineWeight018 = 18,
		LineWeight020 = 20,
		LineWeight025 = 25,
		LineWeight030 = 30,
		LineWeight035 = 35,
		LineWeight040 = 40,
		LineWeight050 = 50,
		LineWeight053 = 53,
		LineWeight060 = 60,
		LineWeight070 = 70,
		LineWeight080 = 80,
		LineWeight090 = 90,
		LineWeight100 = 100,
		LineWeight106 = 106,
		LineWeight120 = 120,
		LineWeight140 = 140,
		LineWeight158 = 158,
		LineWeight200 = 200,
		LineWeight211 = 211
	}

public enum LoftOptionsNormalOption
    {
        NoNormal = 0,
        FirstNormal = 1,
        LastNormal = 2,
        EndsNormal = 3,
        AllNormal = 4,
        UseDraftAngles = 5
    }

    [Wrapper("ZcDbMPolygon::loopDir")]
	public enum LoopDirection
	{
		Exterior,
		Interior,
		Annotation
	}

    /// <summary>
    /// Represents the callback method used with the MTextFragment API.
    /// </summary>
    public delegate MTextFragmentCallbackStatus MTextFragmentCallback(MTextFragment fragment, object userdata);

    /// <summary>
    /// Represents the callback status of MTextFragmentCallback API.
    /// </summary>
    public enum MTextFragmentCallbackStatus
    {
        /// <summary>
        /// Specifies that the function that called MTextFragmentCallback should continue.
        /// </summary>
        Continue = 1,
        /// <summary>
        /// Specifies that the function that called MTextFragmentCallback should terminate.
        /// </summary>
        Terminate = 0
    }

    /// <summary>
    /// Release0 to Release49 take 0 to 49 by position, so ReleaseCurrent follows at 50;
    /// ReleaseKnown jumps to 126 and ReleaseMax, next in line, is 127. Inserting a release before
    /// ReleaseCurrent raises its value by one but leaves the last two unchanged.
    /// </summary>
    public enum MaintenanceReleaseVersion
    {
        Release0,
        Release1,
        Release2,
        Release3,
        Release4,
        Release5,
        Release6,
        Release7,
        Release8,
        Release9,
        Release10,
        Release11,
        Release12,
        Release13,
        Release14,
        Release15,
        Release16,
        Release17,
        Release18,
        Release19,
        Release20,
        Release21,
        Release22,
        Release23,
        Release24,
        Release25,
        Release26,
        Release27,
        Release28,
        Release29,
        Release30,
        Release31,
        Release32,
        Release33,
        Release34,
        Release35,
        Release36,
        Release37,
        Release38,
        Release39,
        Release40,
        Release41,
        Release42,
        Release43,
        Release44,
        Release45,
        Release46,
        Release47,
        Release48,
        Release49,
        ReleaseCurrent,
        ReleaseKnown = 126,
        ReleaseMax
    }

    /// <summary>
    /// Base kinds take 1 to 3 and their annotation forms 4 to 6, each annotation value being its
    /// base plus 3; Unknown 0 is the default.
    /// </summary>
    [Wrapper("GISMapLayerType")]
	public enum MapLayerType
	{
		Unknown = 0,
		WMS = 1,
		WMTS = 2,
		XYZ = 3,
		WMSAnnotation = 4,
		WMTSAnnotation = 5,
		XYZAnnotation = 6
	}

[Wrapper("ZcDb::MeasurementValue")]
	public enum MeasurementValue
	{
		English = 0,
		Metric = 1
	}

/// <summary>
/// Powers of two declared out of order: None 0, CopyDuplicates 1, OverwriteDuplicates 2,
/// ConvertDuplicatesToOverrrides 4, IgnoreNewStyles 8, though no Flags attribute is applied.
/// </summary>
public enum MergeCellStyleOption
	{
		ConvertDuplicatesToOverrrides = 4,
		CopyDuplicates = 1,
		IgnoreNewStyles = 8,
		None = 0,
		OverwriteDuplicates = 2
	}

/// <summary>
/// Top is 0 and Zero is 1, so the member named Zero does not hold the number zero.
/// </summary>
[Wrapper("Mline::MlineJustification")]
	public enum MlineJustification
	{
		Top = 0,
		Zero = 1,
		Bottom = 2
	}

public enum ModelerFlavor
	{
		Full,
		RegionsOnly,
		ObjectsOnly
	}

[Wrapper("ZcDbMLeader::MoveType")]
	public enum MoveType
	{
		MoveAllPoints = 0,
		MoveAllExceptArrowHeaderPoints = 1,
		MoveContentAndDoglegPoints = 2
	}

/// <summary>
/// Flags mask, one bit per event: plot 1, open 2, xref attach and reload 4, layer state restore 8,
/// save 16, insert 32. Notifying on open and save gives 2|16 = 18, all six give 63.
/// </summary>
[Flags]
	public enum NewLayerNotification
	{
		NoNewLayerNotification = 0,
		NotifyOnInsert = 32,
		NotifyOnLayerStateRestore = 8,
		NotifyOnOpen = 2,
		NotifyOnPlot = 1,
		NotifyOnSave = 16,
		NotifyOnXrefAttachAndReload = 4
	}

	public delegate void ObjectClosedEventHandler(object sender, ObjectClosedEventArgs e);

	public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);

	public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
		[Flags]
    [Wrapper("ZcDb::OsnapMode")]
	public enum ObjectSnapModes
	{
		ModeCenter = 3,
		ModeEnd = 1,
		ModeIns = 7,
		ModeMid = 2,
		ModeNear = 10,
		ModeNode = 4,
		ModePerpendicular = 8,
		ModeQuad = 5,
		ModeTangent = 9
    }

    //
    // Summary:
    //     The Aspects used by OLE to render the object.
    [Wrapper("ZcDb::SubentType")]
	public enum OleDvAspect
	{
		Content = 1,
		Thumbnail = 2,
		Icon = 4,
		DocPrint = 8
	}

    //
    // Summary:
    //     Defines Open modes of the ZcDbObject.
    public enum OpenMode
    {
        //
        // Summary:
        //     Opens the object for read only access.
        ForRead,
        //
        // Summary:
        //     Opens the object for write access.
        ForWrite,
        //
        // Summary:
        //     Opens the object for notification.
        ForNotify
    }

    /// <summary>
    /// Represents the orthographic view which is set for a specified viewport.
    /// </summary>
    [Wrapper("ZcDb::OrthographicView")]
	public enum OrthographicView
	{
		/// <summary>
		/// NonOrthoView 0 is the default, and the six named views take 1 to 6.
		/// </summary>
		NonOrthoView = 0,
		TopView = 1,
		BottomView = 2,
		FrontView = 3,
		BackView = 4,
		LeftView = 5,
		RightView = 6
	}

	/// <summary>
	/// Two 64-bit fields held by value, so assignment copies both and a default instance holds
	/// zeros.
	/// </summary>
	public struct PCAdsName
	{
        public long name1;
        public long name2;
    }

    //
    // Summary:
    //     Enumerator specifies Paper Orientation flag
    public enum PaperOrientationStates
    {
        //
        // Summary:
        //     Orientation Not available
        NotApplicable = 2,
        //
        // Summary:
        //     False state
        False = 1,
        //
        // Summary:
        //     True state
        True = 0
    }

	public enum ParseOption
	{
		ParseOptionNone = 0,
		SetDefaultFormat = 1,
		PreserveMtextFormat = 2
	}

/// <summary>
/// Flags mask with Default as the empty 0; UpperCase|IsExternalReference gives 3.
/// </summary>
[Wrapper("ZcDbHostAppServices::PasswordOptions")]
	[Flags]
	public enum PasswordOptions
	{
		Default = 0,
		UpperCase = 1,
		IsExternalReference = 2
	}

    //
    // Summary:
    //     Defines file and path browsing options.
    public enum PathOption
    {
        //
        // Summary:
        //     Returns no path.
        NoPath = 1,
        //
        // Summary:
        //     Returns both path and file name.
        PathAndFile = 4,
        //
        // Summary:
        //     Specifies that the path should be expressed as a relative path.
        RelativePath = 2,
        //
        // Summary:
        //     Specifies that the path should be expressed as an absolute path.
        AbsolutePath = 3
    }

    [Wrapper("ZcDbLight::PhysicalIntensityMethod")]
	public enum PhysicalIntensityMethod
	{
		PeakIntensity,
		Flux,
		Illuminance
	}

public enum Planarity
	{
		NonPlanar,
		Planar,
		Linear
	}

public enum PlotPaperUnit
	{
		Inches,
		Millimeters,
		Pixels
	}

/// <summary>
/// Degrees000 to Degrees270 are 0 to 3, the same numbers RotationAngle gives its four angles.
/// </summary>
public enum PlotRotation
	{
		Degrees000,
		Degrees090,
		Degrees180,
		Degrees270
	}

	/// <summary>
	/// Same six members with the same values 0 to 5 as ShadePlotType, yet a separate type, so
	/// moving a value between them needs a cast.
	/// </summary>
	[Wrapper("ZcDbPlotSettings::ShadePlotType")]
	public enum PlotSettingsShadePlotType
	{
		AsDisplayed,
		Wireframe,
		Hidden,
		Rendered,
		VisualStyle,
		RenderPreset
	}

	/// <summary>
	/// Declared out of order: ByLayer 0, ByBlock 1, IsDictionaryDefault 2, ById 3; ByLayer is the
	/// default.
	/// </summary>
	[Wrapper("Oda::PlotStyleNameType")]
	public enum PlotStyleNameType
	{
		PlotStyleNameByBlock = 1,
		PlotStyleNameById = 3,
		PlotStyleNameByLayer = 0,
		PlotStyleNameIsDictionaryDefault = 2
	}

	public delegate void PlotStyleTableChangedEventHandler(object sender, PlotStyleTableChangedEventArgs e);

    //
    // Summary:
    //     Specifies a PlotType
    public enum PlotType
    {
        //
        // Summary:
        //     Plot the display
        Display,
        //
        // Summary:
        //     Plot the drawing extent
        Extents,
        //
        // Summary:
        //     Plot the grid limits
        Limits,
        //
        // Summary:
        //     Plot a view
        View,
        //
        // Summary:
        //     Plot a window
        Window,
        //
        // Summary:
        //     Plot the layout
        Layout
    }

	/// <summary>
	/// Unlike the other event delegates here it takes no sender, only the color map.
	/// </summary>
	public delegate void PointCloudColorSchemeChangedEventHandler(PointCloudColorMap colorMap);

public enum PointCloudCropType
{
    Invalid,
    Rectangular,
    Polygonal,
    Circular
}

public enum PointCloudDispOptionOutOfRange
{
    UseMinMaxColors,
    UseRGBScanColors,
    HidePoints
}

public enum PointCloudItemType
{
    LegacyPointCloud,
    PointCloudProject,
    IndividualScan,
    Scan,
    Region,
    ScanRootGroup,
    UnassignedPoint
}

/// <summary>
/// Color is set to 1 and the rest follow, Intensity 2, Classification 3, Normal 4, so zero has no
/// name.
/// </summary>
public enum PointCloudProperty
{
    Color = 1,
    Intensity,
    Classification,
    Normal
}

/// <summary>
/// None is -1 and Some and All follow as 0 and 1, so the default of the type is Some, not None.
/// </summary>
public enum PointCloudPropertyState
{
    None = -1,
    Some,
    All
}

/// <summary>
/// TrueColor 1 through ClassificationRamp 6; zero is unnamed.
/// </summary>
public enum PointCloudStylizationType
{
    TrueColor = 1,
    SingleColor,
    NormalRamp,
    HeightRamp,
    IntensityRamp,
    ClassificationRamp
}

	[Wrapper("ZcDb::Poly2dType")]
	public enum Poly2dType
	{
		SimplePoly = 0,
		FitCurvePoly = 1,
		QuadSplinePoly = 2,
		CubicSplinePoly = 3
	}

	/// <summary>
	/// Same member names as Poly2dType, but QuadSplinePoly is 1 and CubicSplinePoly 2, so a numeric
	/// cast from Poly2dType shifts the spline kinds by one.
	/// </summary>
	[Wrapper("ZcDb::Poly3dType")]
	public enum Poly3dType
	{
		SimplePoly = 0,
		QuadSplinePoly = 1,
		CubicSplinePoly = 2
	}

	/// <summary>
	/// Values 0, 5, 6 and 8, declared out of order; SimpleMesh 0 is the default.
	/// </summary>
	[Wrapper("ZcDb::PolyMeshType")]
	public enum PolyMeshType
	{
		BezierSurfaceMesh = 8,
		CubicSurfaceMesh = 6,
		QuadSurfaceMesh = 5,
		SimpleMesh = 0
	}

    public delegate void ProxyResurrectionCompletedEventHandler(object sender, ProxyResurrectionCompletedEventArgs e);

    [Wrapper("ZcDbRapidRTRenderSettings::RenderTarget")]
    public enum RapidRTRenderTarget
    {
        Level,
		Time,
		Infinite
	}

/// <summary>
/// Explicit values 0 to 24 without gaps, so each member's value equals its position.
/// </summary>
public enum ReservedStringEnumType
	{
		ByLayer = 0,
		ByBlock = 1,
		None = 2,
		Continuous = 3,
		Standard = 4,
		Normal = 5,
		DefPoints = 6,
		Default = 7,
		Missing = 8,
		ByColor = 9,
		Model = 10,
		Global = 11,
		VS2DWireframe = 12,
		VS3DWireframe = 13,
		VS3DHidden = 14,
		VSRealistic = 15,
		VSConceptual = 16,
		Title = 17,
		Header = 18,
		Data = 19,
		VSShadesOfGray = 20,
		VSSketchy = 21,
		VSXRay = 22,
		VSShadedWithEdges = 23,
		VSShaded = 24
	}

	public enum RigidSetTypeInfo
	{
		NotRigidSet,
		ScalableRigidSet,
		NonScalableRigidSet
	}

public enum RotatedDimType
{
	Unknown,
	Parallel,
	Perpendicular
}

/// <summary>
/// DegreesUnknown is -1, then Degrees000 0 to Degrees270 3, so the default is Degrees000 and the
/// four angles match PlotRotation by number.
/// </summary>
public enum RotationAngle
{
	DegreesUnknown = -1,
	Degrees000,
	Degrees090,
	Degrees180,
	Degrees270
}

/// <summary>
/// TitleRow 2 and HeaderRow 4 are set explicitly after UnknownRow 0 and DataRow 1, giving powers of
/// two from 1 up, though no Flags attribute is applied.
/// </summary>
public enum RowType
{
	UnknownRow,
	DataRow,
	TitleRow = 2,
	HeaderRow = 4
}

    //
    // Summary:
    //     Used to specify the save types.
    [Wrapper("ZcDb::SaveType")]
    public enum SaveType
    {
        //
        // Summary:
        //     Indicates that Save should not be used.
        NoSave = -1,
        /// <summary>
        /// Save12 is 0, so a default SaveType is Save12 rather than NoSave at -1.
        /// </summary>
        Save12 = 0,
        Save13 = 1,
        Save14 = 2,
    }

/// <summary>
/// Declared in reverse of value: Unity 1, UserDefined 2, ReferencePoint 3, Prismoidal 4; zero is
/// unnamed.
/// </summary>
public enum ScaleEstimationMethod
	{
		ScaleEstMethodPrismoidal = 4,
		ScaleEstMethodReferencePoint = 3,
		ScaleEstMethodUnity = 1,
		ScaleEstMethodUserDefined = 2
	}

[Wrapper("ZcDbSection::Height")]
	public enum SectionHeight
	{
		HeightAboveSectionLine = 1,
		HeightBelowSectionLine = 2
	}

    /// <summary>
    /// Plane 1, Boundary 2 and Volume 4 are distinct bits, and zero names no state.
    /// </summary>
    [Wrapper("ZcDbSection::State")]
    public enum SectionState
    {
        Plane = 1,
        Boundary = 2,
        Volume = 4
    }

    /// <summary>
    /// Bits from 1 to 128 with SectionSubItemNone as 0; SectionLine|BackLine gives 1|8 = 9 and all
    /// eight give 255, though no Flags attribute is applied.
    /// </summary>
    [Wrapper("ZcDbSection::SubItem")]
	public enum SectionSubItem
	{
		SectionSubItemNone = 0,
		SectionLine = 1,
		SectionLineTop = 2,
		SectionLineBottom = 4,
		BackLine = 8,
		BackLineTop = 16,
		BackLineBottom = 32,
		VerticalLineTop = 64,
		VerticalLineBottom = 128
	}

/// <summary>
/// Flags mask: EncryptData 1, EncryptProperties 2, SignData 16, AddTimeStamp 32; encrypting data
/// and signing gives 1|16 = 17, and the unnamed zero has no bit set.
/// </summary>
[Flags]
	public enum SecurityActions
	{
		AddTimeStamp = 32,
		EncryptData = 1,
		EncryptProperties = 2,
		SignData = 16
	}

public enum SecurityAlgorithm
	{
		RC4 = 26625
	}

[Wrapper("ZcDbPolyline::SegType")]
	public enum SegmentType
	{
		Line = 0,
		Arc = 1,
		Coincident = 2,
		Point = 3,
		Empty = 4
	}

    //
    // Summary:
    //     Specifies the selection type.
    public enum SelectType
    {
        //
        // Summary:
        //     Select all objects inside an area on the current Xref.
        Window = 1,
        //
        // Summary:
        //     Select all objects that the defined area crosses the current Xref.
        Crossing = 2
    }

	[Wrapper("ZcDbPlotSettings::ShadePlotResLevel")]
	public enum ShadePlotResLevel
	{
		Draft = 0,
		Preview = 1,
		Normal = 2,
		Presentation = 3,
		Maximum = 4,
		Custom = 5
	}

	/// <summary>
	/// Matches PlotSettingsShadePlotType member for member and value for value.
	/// </summary>
	[Wrapper("ZcDbViewport::ShadePlotType")]
	public enum ShadePlotType
	{
		AsDisplayed,
		Wireframe,
		Hidden,
		Rendered,
		VisualStyle,
		RenderPreset
	}

	/// <summary>
	/// Declared alphabetically, while by value the order is NoUnits 0, Angular 1, Distance 2, Area
	/// 3.
	/// </summary>
	[Wrapper("ZcDbTagBlockReferenceProperty::UnitsType")]
	public enum SmartBlockReferencePropertyUnitsType
	{
		Angular = 1,
		Area = 3,
		Distance = 2,
		NoUnits = 0
	}

public enum SplineType
	{
		FitPoints,
		ControlPoints
	}

	/// <summary>
	/// Members are sorted by name, so values jump around: ScaleToFit 0 is the default, CustomScale
	/// 1, Scale1To1 2, and 31 is unused within 0 to 34.
	/// </summary>
	[Wrapper("ZcDbPlotSettings::StdScaleType")]
	public enum StandardScaleType
	{
		CustomScale = 1,
		Scale100To1 = 18,
		Scale10To1 = 17,
		Scale1ftAnd1ft = 34,
		Scale1inAnd1ft = 30,
		Scale1To1 = 2,
		Scale1To10 = 7,
		Scale1To100 = 13,
		Scale1To128inAnd1ft = 19,
		Scale1To16 = 8,
		Scale1To16inchAnd1ft = 22,
		Scale1To2 = 3,
		Scale1To20 = 9,
		Scale1To2inchAnd1ft = 28,
		Scale1To30 = 10,
		Scale1To32inchAnd1ft = 21,
		Scale1To4 = 4,
		Scale1To40 = 11,
		Scale1To4inchAnd1ft = 26,
		Scale1To5 = 5,
		Scale1To50 = 12,
		Scale1To64inchAnd1ft = 20,
		Scale1To8 = 6,
		Scale1To8inchAnd1ft = 24,
		Scale2To1 = 14,
		Scale3inAnd1ft = 32,
		Scale3To16inchAnd1ft = 25,
		Scale3To32inchAnd1ft = 23,
		Scale3To4inchAnd1ft = 29,
		Scale3To8inchAnd1ft = 27,
		Scale4To1 = 15,
		Scale6inAnd1ft = 33,
		Scale8To1 = 16,
		ScaleToFit = 0
	}
}
