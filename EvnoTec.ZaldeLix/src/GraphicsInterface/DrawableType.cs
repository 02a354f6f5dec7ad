using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Values mirror the native DrawableType. Members from 1 to 4 and 10 are lights, members from 5
    /// to 8 and 11 are backgrounds, and 9 is a viewport.
    /// </summary>
    [Wrapper("DrawableType")]
    public enum DrawableType
    {
        Geometry = 0,
        //
        // Summary:
        //     OdGiDrawLightTypePointDistant
        DistantLight = 1,
        //
        // Summary:
        //     OdGiDrawLightTypePoint
        PointLight = 2,
        //
        // Summary:
        //     OdGiDrawLightTypePhotometricPoint
        SpotLight = 3,
        //
        // Summary:
        //     OdGiDrawLightTypeAmbient
        AmbientLight = 4,
        //
        // Summary:
        //     The background is to be drawn as a solid color
        SolidBackground = 5,
        //
        // Summary:
        //     The background is to be drawn as a blend of four colors
        GradientBackground = 6,
        //
        // Summary:
        //     The background is to be drawn as an image
        ImageBackground = 7,
        //
        // Summary:
        //     Ground plane
        GroundPlaneBackground = 8,
        //
        // Summary:
        //     The object is a viewport (ZcDbViewport)
        Viewport = 9,
        //
        // Summary:
        //     Web light
        WebLight = 10,
        //
        // Summary:
        //     The background is a sky
        SkyBackground = 11
    }
}
