using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // Wrappers of the native traits the graphics system hands to non-entity drawables; the native
    // side keeps them by GCHandle (Module1).

    [Runtime.Wrapper("ZcGiNonEntityTraits")]
    public abstract class NonEntityTraits : DrawableTraits
    {
        private protected NonEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiLightTraits")]
    public abstract class LightTraits : NonEntityTraits
    {
        private protected LightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiStandardLightTraits")]
    public abstract class StandardLightTraits : LightTraits
    {
        private protected StandardLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiDistantLightTraits")]
    public abstract class DistantLightTraits : StandardLightTraits
    {
        private protected DistantLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiPointLightTraits")]
    public abstract class PointLightTraits : StandardLightTraits
    {
        private protected PointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiSpotLightTraits")]
    public abstract class SpotLightTraits : PointLightTraits
    {
        private protected SpotLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiWebLightTraits")]
    public abstract class WebLightTraits : PointLightTraits
    {
        private protected WebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiRenderSettingsTraits")]
    public abstract class RenderSettingsTraits : NonEntityTraits
    {
        private protected RenderSettingsTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiRenderEnvironmentTraits")]
    public abstract class RenderEnvironmentTraits : NonEntityTraits
    {
        private protected RenderEnvironmentTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiIBLBackgroundTraits")]
    public abstract class IBLBackgroundTraits : NonEntityTraits
    {
        private protected IBLBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiMaterialTraits")]
    public abstract class MaterialTraits : NonEntityTraits
    {
        private protected MaterialTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiViewportTraits")]
    public abstract class ViewportTraits : NonEntityTraits
    {
        private protected ViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiContextualColors")]
    public abstract class ContextualColors : Runtime.RXObject
    {
        private protected ContextualColors(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiViewport")]
    public abstract class Viewport : Runtime.RXObject
    {
        private protected Viewport(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiGeometry")]
    public abstract class Geometry : Runtime.RXObject
    {
        private protected Geometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
