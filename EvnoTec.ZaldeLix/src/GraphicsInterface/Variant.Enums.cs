using System;
using System.Linq;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Wraps ZcGiVertexData::MapChannel; AllChannels is 0 and MapChannels is 1 by position.
    /// </summary>
    [Wrapper("ZcGiVertexData::MapChannel")]
    public enum MapChannel
    {
        AllChannels,
        MapChannels
    }   

    /// <summary>
    /// Options for specifying material map filters.
    /// </summary>
    [Wrapper("ZcGiMaterialMap::Filter")]
    public enum MapFilter
    {
        Default,
        None
    }

    /// <summary>
    /// Controls how to apply a visual style operation to a color property.
    /// </summary>
    [Wrapper("ZcGiMaterialColor::Method")]
    public enum Method
    {
        Inherit,
        Override
    }

    /// <summary>
    /// Specifies the simulation mode of a material.
    /// </summary>
    public enum Mode
    {
        Realistic,
        Advanced
    }

    /// <summary>
    /// Specifies the method to use when supplying a normal map to a material.
    /// </summary>
    public enum NormalMapMethod
    {
        TangentSpaceNormalMap
    }

    /// <summary>
    /// Options for orientation property transforms.
    /// </summary>
    [Wrapper("OrientationTransformBehavior")]
    public enum OrientationBehavior
    {
        /// <summary>
        /// Members are listed out of numeric order; the explicit values, not the order, carry the
        /// mapping, with World as 0.
        /// </summary>
        Screen = 1,
        World = 0,
        ZAxis = 2,
    }

    /// <summary>
    /// Specifies the directionality of orientation transforms.
    /// </summary>
    [Wrapper("ZcGiOrientationType")]
    public enum OrientationType
    {
        /// <summary>
        /// Signed values: CounterClockwise is -1, so the underlying type has to stay signed.
        /// </summary>
        Clockwise = 1,
        CounterClockwise = -1,
        NoOrientation = 0,
    }

    /// <summary>
    /// Options for postion property transforms.
    /// </summary>
    [Wrapper("PositionTransformBehavior")]
    public enum PositionBehavior
    {
        /// <summary>
        /// Explicit values 0 to 4 match PositionTransformBehavior; reordering the lines changes
        /// nothing, changing a number does.
        /// </summary>
        Screen = 2,
        ScreenLocalOrigin = 3,
        Viewport = 1,
        World = 0,
        WorldWithScreenOffset = 4,
    }

    /// <summary>
    /// Specifies the type of image to generate from procedural rendering.
    /// </summary>
    public enum ProceduralTextureType
    {
        Wood,
        Marble,
        Generic,
    }

    /// <summary>
    /// Specifies a projection mode.
    /// </summary>
    [Wrapper("ZcGiMapper::Projection")]
    public enum Projection
    {
        /// <summary>
        /// InheritProjection is 0, so a zero-initialized field means inherit rather than planar.
        /// </summary>
        Box = 2,
        Cylinder = 3,
        InheritProjection = 0,
        Planar = 1,
        Sphere = 4,
    }

    /// <summary>
    /// Specifies the speed versus quality filter used by the renderer.
    /// </summary>
    [Wrapper("ZcGiFilterType")]
    public enum RapidRTFilterType
    {
        Box,
        Triangle,
        Gaussian,
        Lanczos,
        Mitchell,
    }

    /// <summary>
    /// Wraps ZcGiLightingMode; values follow declaration order starting at 0.
    /// </summary>
    [Wrapper("ZcGiLightingMode")]
    public enum RapidRTLightingMode
    {
        Simplified,
        Basic,
        Advanced
    }

    /// <summary>
    /// Options for specifying the condition under which to end rendering.
    /// </summary>
    [Wrapper("ZcGiQuitCondition")]
    public enum RapidRTQuitCondition
    {
        /// <summary>
        /// ERenderLevel is 0 and ERenderTime is 1 by position.
        /// </summary>
        ERenderLevel,
        ERenderTime,
    }

    /// <summary>
    /// Lists all available source of raster image.
    /// </summary>
    [Wrapper("ZcGiRasterImage::ImageSource")]
    public enum RasterImageSource
    {
        /// <summary>
        /// The source of the image has not been determined.
        /// </summary>
        UndefinedSource = -1,

        /// <summary>
        /// The source of the image is a DWG.
        /// </summary>
        FromDwg = 0,

        /// <summary>
        ///  The image is being generated from the OLE object.
        /// </summary>
        FromOleObject = 1,

        /// <summary>
        /// The image is being rendered.
        /// </summary>
        FromRender = 2,

        /// <summary>
        /// The image comes from an underlay.
        /// </summary>
        FromUnderlay = 10,

        /// <summary>
        /// The image comes from BGRA32 image data.
        /// </summary>
        FromImageBGRA32 = 11,

        /// <summary>
        /// The image is an underlay PDF attached to the Layout.
        /// </summary>
        FromPdfUnderlay = 1,

        /// <summary>
        /// The image came from a raster image attached via xref 
        /// </summary>
        FromFile = 0
    }

    /// <summary>
    /// Lists all available regen type.
    /// </summary>
    [Wrapper("ZcGiRegenType")]
    public enum RegenType
    {
        /// <summary>
        /// Value 1 is not defined here, so casting 1 gives an unnamed RegenType; Invalid is 0, the
        /// default.
        /// </summary>
        ForExplode = 5,

        HideOrShadeCommand = 3,

        Invalid = 0,

        RenderCommand = 4,

        SaveWorldDrawForProxy = 6,

        StandardDisplay = 2
    }

    /// <summary>
    /// Defines transform behavior options.
    /// </summary>
    [Wrapper("ScaleTransformBehavior")]
    public enum ScaleBehavior
    {
        /// <summary>
        /// Unlike PositionBehavior, 3 here is ViewportLocalOrigin and 4 is ScreenLocalOrigin, so
        /// the same number means different origins across the two enums.
        /// </summary>
        Screen = 2,
        ScreenLocalOrigin = 4,
        Viewport = 1,
        ViewportLocalOrigin = 3,
        World = 0,
    }

    /// <summary>
    /// Specifies the type of shadows to display.
    /// </summary>
    public enum ShadowDisplayType
    {
        /// <summary>
        /// No shadows.
        /// </summary>
        None,

        /// <summary>
        /// Shadows only on the ground plane.
        /// </summary>
        GroundPlane,

        /// <summary>
        /// Full shadows
        /// </summary>
        Full,

        /// <summary>
        /// Full shadows with a ground plane.
        /// </summary>
        FullAndGround
    }

    /// <summary>
    /// Controls how to render a shadow property.
    /// </summary>
    [Wrapper("ZcGiSubEntityTraits::ShadowFlags")]
    [Flags]
    public enum ShadowFlags
    {
        /// <summary>
        /// ShadowsIgnore is 3, the bitwise OR of DoesNotCast and DoesNotReceive, and CastAndReceive
        /// is the empty set of flags.
        /// </summary>
        ShadowsCastAndReceive = 0,
        ShadowsDoesNotCast = 1,
        ShadowsDoesNotReceive = 2,
        ShadowsIgnore = 3,
    }

    /// <summary>
    /// Values are 0, 1 and 2 by declaration order.
    /// </summary>
    public enum ShadowMode
    {
        Simple,

        Sorted,

        Segments
    }

    /// <summary>
    /// Defines the quality of rendering shadow effects.
    /// </summary>
    public enum ShadowType
    {
        /// <summary>
        /// Ray-traced shadows.
        /// </summary>
        RayTraced,

        /// <summary>
        /// Mapped shadows.
        /// </summary>
        Maps,

        /// <summary>
        /// Sampled ray-traced shadows.
        /// </summary>
        Sampled
    }

    /// <summary>
    /// Scene is 0, File is 1 and Procedural is 2 by position.
    /// </summary>
    [Wrapper("ZcGiMaterialMap::Source")]
    public enum Source
    {
        Scene,
        File,
        Procedural,
    }

    /// <summary>
    /// Specifies the order in which the renderer should find pixels to render.
    /// </summary>
    public enum TileOrder
    {
        /// <summary>
        /// Default. Tiles are rendered in a hilbert order.
        /// </summary>
        Hilbert = 0,

        /// <summary>
        /// Tiles are rendered in a spiral inwards order.
        /// </summary>
        Spiral,

        /// <summary>
        /// Tiles are rendered in a left to right order.
        /// </summary>
        LeftToRight,

        /// <summary>
        /// Tiles are rendered in a right to left order.
        /// </summary>
        RightToLeft,

        /// <summary>
        /// Tiles are rendered in a top to bottom order.
        /// </summary>
        TopToBottom,

        /// <summary>
        /// Tiles are rendered in a bottom to top order.
        /// </summary>
        BottomToTop
    }

    /// <summary>
    /// Options for specifying material map tiling.
    /// </summary>
    [Wrapper("ZcGiMapper::Tiling")]
    public enum Tiling
    {
        /// <summary>
        /// InheritTiling is 0, so an unset tiling value inherits.
        /// </summary>
        Clamp = 3,
        Crop = 2,
        InheritTiling = 0,
        Mirror = 4,
        Tile = 1,
    }

    /// <summary>
    /// Count is 6, one past the highest mode (Contrast, 5), and can size arrays indexed by mode; it
    /// is not itself a mode.
    /// </summary>
    [Wrapper("ZcGiTransientManager::ZcGiTransientDrawingMode")]
    public enum TransientDrawingMode
    {
        Contrast = 5,
        DirectShortTerm = 2,
        DirectTopmost = 4,
        Highlight = 3,
        Main = 0,
        Sprite = 1,
        Count = 6
    }

    /// <summary>
    /// The transparency settings for the image.
    /// </summary>
    [Wrapper("ZcGiRasterImage::TransparencyMode")]
    public enum TransparencyMode
    {
        /// <summary>
        /// 1-bit transparency.
        /// </summary> 
        Transparency1Bit = 1,

        /// <summary>
        /// 8-bit transparency.
        /// </summary>
        Transparency8Bit = 2,

        /// <summary>
        /// No transparency.
        /// </summary>
        TransparencyOff = 0,

        /// <summary>
        /// The transparency setting is not defined.
        /// </summary>
        TransparencyDef = -1
    }

    /// <summary>
    /// Specifies the type of shadows to draw.
    /// </summary>
    public enum VSDisplayShadowType
    {
        /// <summary>
        /// Declaration order matches ShadowDisplayType, giving equal numbers for equal names.
        /// </summary>
        None,
        GroundPlane,
        Full,
        FullAndGround
    }

    /// <summary>
    /// Display style flags of a visual style.
    /// </summary>
    public enum VSDisplayStyles
    {
        /// <summary>
        /// Powers of two meant to be combined, though the type has no Flags attribute, so ToString
        /// prints a combination as a number.
        /// </summary>
        None = 0,
        BackgroundsFlag = 1,
        LightingFlag = 2,
        MaterialsFlag = 4,
        TexturesFlag = 8
    }

    /// <summary>
    /// Specifies the amount of edge jitter.
    /// </summary>
    public enum VSEdgeJitterAmount
    {
        /// <summary>
        /// No zero member, so default(VSEdgeJitterAmount) has no name.
        /// </summary>
        JitterLow = 1,
        JitterMedium = 2,
        JitterHigh = 3
    }

    /// <summary>
    /// Specifies the edge model of a visual style.
    /// </summary>
    public enum VSEdgeModel
    {
        NoEdges,
        Isolines,
        FacetEdges
    }

    /// <summary>
    /// Edge modifier flags of a visual style.
    /// </summary>
    public enum VSEdgeModifiers
    {
        /// <summary>
        /// Value 32 is skipped: AlwaysOnTopFlag is 64 and EdgeOpacityFlag is 128.
        /// </summary>
        None = 0,
        EdgeOverhangFlag = 1,
        EdgeJitterFlag = 2,
        EdgeWidthFlag = 4,
        EdgeColorFlag = 8,
        EdgeHaloGapFlag = 16,
        AlwaysOnTopFlag = 64,
        EdgeOpacityFlag = 128
    }

    /// <summary>
    /// Edge style flags of a visual style.
    /// </summary>
    public enum VSEdgeStyles
    {
        /// <summary>
        /// Bit values to be OR-ed; None, 0, means no edge styles.
        /// </summary>
        None = 0,
        VisibleFlag = 1,
        SilhouetteFlag = 2,
        ObscuredFlag = 4,
        IntersectionFlag = 8
    }

    /// <summary>
    /// Specifies the face color mode of a visual style.
    /// </summary>
    public enum VSFaceColorMode
    {
        None,
        ObjectColor,
        BackgroundColor,
        Mono,
        Tint,
        Desaturate
    }

    /// <summary>
    /// Specifies the face lighting model of a visual style.
    /// </summary>
    public enum VSFaceLightingModel
    {
        /// <summary>
        /// Order gives Invisible 0 through Gooch 3.
        /// </summary>
        Invisible,
        Constant,
        Phong,
        Gooch
    }

    /// <summary>
    /// Specifies the face lighting quality of a visual style.
    /// </summary>
    public enum VSFaceLightingQuality
    {
        NoLighting,
        PerFaceLighting,
        PerVertexLighting,
        PerPixelLighting
    }

    /// <summary>
    /// Face modifier flags of a visual style.
    /// </summary>
    public enum VSFaceModifiers
    {
        /// <summary>
        /// Bit values; both set gives 3.
        /// </summary>
        None = 0,
        FaceOpacityFlag = 1,
        SpecularFlag = 2
    }

    /// <summary>
    /// Specifies the type of data held by a variant.
    /// </summary>
    [Wrapper("ZcGiVariant::VariantType")]
    public enum VariantType
    {
        /// <summary>
        /// Undefined is 0, so a new or zeroed variant reads as holding no data.
        /// </summary>
        Boolean = 1,
        Color = 4,
        Double = 3,
        Int = 2,
        String = 5,
        Table = 6,
        Undefined = 0
    }

    /// <summary>
    /// Specifies how to apply an operation to a visual style property.
    /// </summary>
    [Wrapper("ZcGiVisualStyleOperations::Operation")]
    public enum VisualStyleOperation
    {
        /// <summary>
        /// InvalidOperation is -1 and Inherit is 0, so the default is Inherit, not invalid.
        /// </summary>
        Disable = 2,
        Enable = 3,
        Inherit = 0,
        InvalidOperation = -1,
        Set = 1
    }

    /// <summary>
    /// The property, or aspect, of a visual style to operate on.
    /// </summary>
    [Wrapper("ZcGiVisualStyleProperties::Property")]
    public enum VisualStyleProperty
    {
        /// <summary>
        /// Listed alphabetically, not numerically; values run from -1 (InvalidProperty) up to 57,
        /// with PropertyCount at 58 giving the number of valid properties.
        /// </summary>
        BloomEffect = 35,
        BloomIntensity = 50,
        BloomRadius = 43,
        BloomThreshold = 42,
        BlurAmount = 37,
        BlurEffect = 33,
        Color = 51,
        DepthOfField = 55,
        DisplayBrightness = 26,
        DisplayShadowType = 27,
        DisplayStyle = 25,
        EdgeColor = 15,
        EdgeCreaseAngle = 13,
        EdgeHaloGap = 22,
        EdgeHidePrecision = 24,
        EdgeIntersectionColor = 9,
        EdgeIntersectionLinePattern = 12,
        EdgeIsolines = 23,
        EdgeJitterAmount = 19,
        EdgeModel = 7,
        EdgeModifier = 14,
        EdgeObscuredColor = 10,
        EdgeObscuredLinePattern = 11,
        EdgeOpacity = 16,
        EdgeOverhang = 18,
        EdgeSilhouetteColor = 20,
        EdgeSilhouetteWidth = 21,
        EdgeStyle = 8,
        EdgeTexturePath = 54,
        EdgeWidth = 17,
        EdgeWiggleAmount = 53,
        FaceAdjustment = 45,
        FaceColorMode = 2,
        FaceLightingModel = 0,
        FaceLightingQuality = 1,
        FaceModifier = 3,
        FaceMonoColor = 6,
        FaceOpacity = 4,
        FaceSpecular = 5,
        FocusDistance = 56,
        FocusWidth = 57,
        InvalidProperty = -1,
        LightingEnabled = 30,
        MonoEffect = 32,
        PastelEffect = 36,
        PencilAngle = 38,
        PencilColor = 41,
        PencilEffect = 34,
        PencilPattern = 40,
        PencilScale = 39,
        PostBrightness = 47,
        PostContrast = 46,
        PosterizeEffect = 31,
        PostPower = 48,
        PropertyCount = 58,
        TintColor = 44,
        TintEffect = 49,
        Transparency = 52,
        UseDrawOrder = 28,
        ViewportTransparency = 29
    }

    /// <summary>
    /// Specifies the different pre-defined visual styles
    /// </summary>
    public enum VisualStyleType
    {
        /// <summary>
        /// Implicit values run 0 to 27 (Shaded); EmptyStyle jumps to 31, leaving 28 to 30 unnamed.
        /// </summary>
        Flat,
        FlatWithEdges,
        Gouraud,
        GouraudWithEdges,
        Wireframe2D,
        Wireframe3D,
        Hidden,
        Basic,
        Realistic,
        Conceptual,
        Custom,
        Dim,
        Brighten,
        Thicken,
        LinePattern,
        FacePattern,
        ColorChange,
        FaceOnly,
        EdgeOnly,
        DisplayOnly,
        JitterOff,
        OverhangOff,
        EdgeColorOff,
        ShadesOfGray,
        Sketchy,
        XRay,
        ShadedWithEdges,
        Shaded,
        EmptyStyle = 31
    }
    /// <summary>
    /// File types for IES files
    /// </summary>
    [Wrapper("ZcGiWebLightTraits::WebFileType")]
    public enum WebFileType
    {
        /// <summary>
        /// Declared in descending letter order: TypeC is 1 and TypeA is 3; there is no 0 member.
        /// </summary>
        TypeC = 1,
        TypeB = 2,
        TypeA = 3
    }

    /// <summary>
    /// Symmetry types for IES files
    /// </summary>
    [Wrapper("ZcGiWebLightTraits::WebSymmetry")]
    public enum WebSymmetry
    {
        /// <summary>
        /// Values 0 to 3 are explicit to match the wrapped WebSymmetry.
        /// </summary>
        NoSymmetry = 0,
        SingleSymmetry = 1,
        DoubleSymmetry = 2,
        AxialSymmetry = 3
    }
}
