using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsSystem
{
    /// <summary>
    /// AddDrawable is 0, so the default mode adds rather than unerases.
    /// </summary>
    public enum AdditionMode
    {
        /// <summary>
        /// Add a drawable that has not been added before
        /// </summary>
        AddDrawable,


        /// <summary>
        /// Unerase a drawable that has been added before and erased
        /// </summary>
        UneraseDrawable
    }

    /// <summary>
    /// Specifies how the background is cleared.
    /// </summary>
    public enum ClearColor
    {
        /// <summary>
        /// The background color is transparent.
        /// </summary>
        Transparent,


        /// <summary>
        /// The background color is the device background color.
        /// </summary>
        DeviceBackground,


        /// <summary>
        /// The specified palette entry defines the background color. 
        /// </summary>
        PaletteBackground
    }

    public enum DefaultLightingType
    {
        OneLight,
        TwoLights
    }

    /// <summary>
    /// DegradationChannels is last and equals the number of channels before it (18), usable as a
    /// count.
    /// </summary>
    public enum DegradationChannel
    {
        ViewportDraw,
        LineAntialias,
        Lighting,
        TransparencyQuality,
        ShadowsFull,
        Transparency,
        DiscardBackfaces,
        ShadowsGround,
        EdgeStyles,
        FacetEdges,
        FastSilhouette,
        Textures,
        Materials,
        LightingQuality,
        Backgrounds,
        IntersectEdges,
        Faceted,
        Wireframe,
        DegradationChannels
    }

    public enum DeviceType
    {
        ScreenDevice,
        OffScreenDevice,
        SelectionDevice
    }

    /// <summary>
    /// Effect List Type Definition
    /// </summary>
    public enum EffectListType
    {
        kEL_Current,
        kEL_RegistryHardware,
        kEL_RegistrySoftware,
        kEL_File,
        kEL_HardwareBasic,
        kEL_HardwareMedium,
        kEL_HardwareAdvanced
    }

    /// <summary>
    /// Success is 0, so a default ErrorStatus reads as success.
    /// </summary>
    [Wrapper("GS::Global Items")]
    public enum ErrorStatus
    {
        Success,
        OutOfRange,
        InvalidInput,
    }

    /// <summary>
    /// Device Feature Support Type 
    /// </summary>
    public enum FeatureModeType 
    {
        /// <summary>
        /// kFM_Start and kFM_Legacy share -3; name lookups from the value may return either name.
        /// </summary>
        kFM_Start                   = -3,
        kFM_Legacy                  = -3,
        kFM_ClassicDx9              = -2,
        kFM_ClassicDx11             = -1,
        kFM_Software                = 0,
        kFM_Basic                   = 1,
        kFM_Medium                  = 2,
        kFM_Advanced                = 3,
        /// <summary>
        /// kFM_Unknown is 65535, far outside the -3 to 3 range of the known modes.
        /// </summary>
        kFM_Unknown                 = 65535
    }

    /// <summary>
    /// Windows Handedness Definition
    /// </summary>
    public enum Handedness
    {
        Left = 0,
        Right = 1,
    }

    public enum HighlightStyle
    {
        HighlightDashed = 0
    }

    /// <summary>
    /// Values follow declaration order from InvalidateNone at 0.
    /// </summary>
    public enum InvalidationHint
    {
        InvalidateNone,
        InvalidateIsolines,
        InvalidateViewportCache,
        InvalidateAll,
        InvalidateAllStatic,
        InvalidateFacets,
        InvalidateFills,
        InvalidateLinetypes,
        InvalidateMaterials
    }

    /// <summary>
    /// A separate enum from GraphicsInterface.Projection with the same name; a using for both
    /// namespaces needs qualified names.
    /// </summary>
    public enum Projection
    {
        Parallel,
        Perspective
    }

    public enum Quality
    {
        LowQuality,
        MediumQuality,
        HighQuality
    }

    public delegate void ReleaseInterfaceFunction(GraphicsInterface.Drawable A_0);

    /// <summary>
    /// Rendering Modes
    /// </summary>
    public enum RenderMode
    {
        /// <summary>
        /// None and Count are both 8, so Count is an alias for None, not a separate value past the
        /// last mode.
        /// </summary>
        BoundingBox = 1,
        DOptimized = 0,
        Wireframe = 2,
        HiddenLine = 3,
        FlatShaded = 4,
        GouraudShaded = 5,
        FlatShadedWithWireframe = 6,
        GouraudShadedWithWireframe = 7,
        None = 8,
        Count = 8
    }

    /// <summary>
    /// View Specific Transient Rendering Types
    /// </summary>
    public enum RenderType
    {
        /// <summary>
        /// Count is 7, the number of render types before it.
        /// </summary>
        Main,
        Sprite,
        Direct,
        Highlight,
        HighlightSelection,
        DirectTopmost,
        Contrast,
        Count
    }

    /// <summary>
    /// Renderer Types
    /// </summary>
    public enum RendererType
    {
        Default,
        Software,
        SoftwareNewViewsOnly,
        FullRender,
        SelectionRender,
        kFbxExportRender,
    }

    /// <summary>
    /// Window is 0 by position, making it the default.
    /// </summary>
    public enum SelectionMode
    {
        Window,
        Crossing,
        Fence,
        WPoly,
        CPoly
    }

    /// <summary>
    /// Specifies the state of viewport dependency for a drawable object.
    /// </summary>
    [Flags]
    public enum ViewportFlags
    {
        /// <summary>
        /// The drawable is dependent on viewport.
        /// </summary>
        DependentViewport = 1,

        /// <summary>
        /// The drawable's geometry is dependent on viewport.
        /// </summary>
        DependentGeometry = 2
    }
}
