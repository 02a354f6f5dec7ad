using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // Wrappers of the native traits the graphics system hands to non-entity drawables; the native
    // side keeps them by GCHandle (Module1).

    [Runtime.Wrapper("ZcGiNonEntityTraits")]
    public abstract class NonEntityTraits : DrawableTraits
    {
        /// <summary>
        /// Private protected: only classes in this assembly can call these constructors, so outside
        /// code cannot derive from NonEntityTraits.
        /// </summary>
        private protected NonEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        private protected NonEntityTraits() { }
        // The native non-entity traits hold none of the entity traits: each of these throws.
        public override void SetSelectionMarker(IntPtr markerId) => throw new NotSupportedException();
        /// <summary>
        /// Reads throw too, not just writes, so reading every property by reflection on these
        /// wrappers throws.
        /// </summary>
        public override short Color { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override int DrawFlags { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Fill Fill { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override FillType FillType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override DatabaseServices.ObjectId Layer { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override DatabaseServices.ObjectId LineType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override double LineTypeScale { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override DatabaseServices.LineWeight LineWeight { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Mapper Mapper { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override DatabaseServices.ObjectId Material { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// PlotStyleDescriptor throws here, where ImpDrawableTraits returns a new empty one
        /// instead.
        /// </summary>
        public override DatabaseServices.PlotStyleDescriptor PlotStyleDescriptor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override bool Sectionable { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override bool SelectionOnlyGeometry { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override double Thickness { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Colors.EntityColor TrueColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override DatabaseServices.ObjectId VisualStyle { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Colors.Transparency Transparency { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void AddLight(DatabaseServices.ObjectId lightId) => throw new NotSupportedException();
        public override SelectionFlags SelectionFlags { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override object GetHighlightProperty(HighlightProperty propertyType) => throw new NotSupportedException();
        public override void SetHighlightProperty(HighlightProperty propertyType, object value) => throw new NotSupportedException();
        public override Linetype LinePattern { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// SetLayerFlags and SetupForEntity throw as well; a subclass that needs them must override
        /// them.
        /// </summary>
        protected override void SetLayerFlags(LayerFlags flags) => throw new NotSupportedException();
        public override void SetupForEntity(DatabaseServices.Entity entity) => throw new NotSupportedException();
    }

    [Runtime.Wrapper("ZcGiLightTraits")]
    public abstract class LightTraits : NonEntityTraits
    {
        /// <summary>
        /// LightTraits and the classes below add only constructors or a typed GetImpObj, so every
        /// entity trait they inherit still throws unless overridden further down.
        /// </summary>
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

        /// <summary>
        /// GetImpObj reinterprets the stored pointer as the native distant light type; nothing
        /// checks that it is one.
        /// </summary>
        internal unsafe ZcGiDistantLightTraits* GetImpObj() => (ZcGiDistantLightTraits*)UnmanagedObject.ToPointer();
    }

    [Runtime.Wrapper("ZcGiPointLightTraits")]
    public abstract class PointLightTraits : StandardLightTraits
    {
        private protected PointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        internal unsafe ZcGiPointLightTraits* GetImpObj() => (ZcGiPointLightTraits*)UnmanagedObject.ToPointer();
    }

    [Runtime.Wrapper("ZcGiSpotLightTraits")]
    public abstract class SpotLightTraits : PointLightTraits
    {
        private protected SpotLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>
        /// This GetImpObj hides the PointLightTraits one. A call through a PointLightTraits
        /// reference still gets the point light pointer type.
        /// </summary>
        internal unsafe ZcGiSpotLightTraits* GetImpObj() => (ZcGiSpotLightTraits*)UnmanagedObject.ToPointer();
    }

    [Runtime.Wrapper("ZcGiWebLightTraits")]
    public abstract class WebLightTraits : PointLightTraits
    {
        /// <summary>
        /// WebLightTraits has no GetImpObj of its own, so the call resolves to the PointLightTraits
        /// one and returns the point light pointer type.
        /// </summary>
        private protected WebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiRenderSettingsTraits")]
    public abstract class RenderSettingsTraits : NonEntityTraits
    {
        private protected RenderSettingsTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiMentalRayRenderSettingsTraits")]
    public abstract class MentalRayRenderSettingsTraits : RenderSettingsTraits
    {
        private protected MentalRayRenderSettingsTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiMentalRayRenderSettingsTraits2")]
    public abstract class MentalRayRenderSettingsTraits2 : MentalRayRenderSettingsTraits
    {
        private protected MentalRayRenderSettingsTraits2(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiImageBackgroundTraits")]
    public abstract class ImageBackgroundTraits : NonEntityTraits
    {
        private protected ImageBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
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

        internal unsafe ZcGiMaterialTraits* GetImpObj() => (ZcGiMaterialTraits*)UnmanagedObject.ToPointer();
    }

    [Runtime.Wrapper("ZcGiViewportTraits")]
    public abstract class ViewportTraits : NonEntityTraits
    {
        private protected ViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        internal unsafe ZcGiViewportTraits* GetImpObj() => (ZcGiViewportTraits*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// ContextualColors derives straight from RXObject, so it has none of the throwing trait
    /// members.
    /// </summary>
    [Runtime.Wrapper("ZcGiContextualColors")]
    public abstract class ContextualColors : Runtime.RXObject
    {
        private protected ContextualColors(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiMapper")]
    public sealed class Mapper : Runtime.DisposableWrapper
    {
        /// <summary>
        /// Mapper is sealed with an internal constructor, so only this assembly creates them; the
        /// traits' Mapper getters do so with autoDelete false.
        /// </summary>
        internal Mapper(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>
        /// Returns the raw native pointer. The traits' Mapper setters pass it on, and a null Mapper
        /// becomes a null pointer there.
        /// </summary>
        internal unsafe ZcGiMapper* GetUnmanagedObject() => (ZcGiMapper*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// SelectionFlags is sent to and read from the native traits as int, so these numbers are the
    /// values that cross.
    /// </summary>
    [Runtime.Wrapper("ZcGiDrawableTraits::SelectionFlags")]
    public enum SelectionFlags
    {
        NoSelectionFlags = 0,
        SelectionIgnore = 1,
    }

    [Runtime.Wrapper("ZcGiViewport")]
    public abstract class Viewport : Runtime.RXObject
    {
        private protected Viewport(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Runtime.Wrapper("ZcGiGeometry")]
    public abstract class Geometry : Runtime.RXObject
    {
        /// <summary>
        /// Geometry wrappers are created only from this assembly; ImpWorldDraw wraps them with
        /// autoDelete false.
        /// </summary>
        private protected Geometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        // The drawing members the world and viewport geometries share: the ones both override are
        // abstract here; the others go to the native geometry.
        public virtual unsafe bool OwnerDraw(GdiDrawObject gdiDrawObject, EvnoTec.ZaldeLix.Geometry.Point3d position, EvnoTec.ZaldeLix.Geometry.Vector3d u, EvnoTec.ZaldeLix.Geometry.Vector3d v) => ((ZcGiGeometry*)UnmanagedObject.ToPointer())->ownerDraw(gdiDrawObject.UnmanagedObject, (ZcGePoint3d*)&position, (ZcGeVector3d*)&u, (ZcGeVector3d*)&v);
        /// <summary>
        /// This overload takes the database polyline and passes fromIndex and segments as given,
        /// with no range check here.
        /// </summary>
        public virtual unsafe bool Polyline(DatabaseServices.Polyline value, int fromIndex, int segments) => ((ZcGiGeometry*)UnmanagedObject.ToPointer())->pline(value.UnmanagedObject, fromIndex, segments);
        /// <summary>
        /// This overload takes the GraphicsInterface Polyline. A null argument throws
        /// NullReferenceException before the native call.
        /// </summary>
        public virtual unsafe bool Polyline(Polyline polylineObj) => ((ZcGiGeometry*)UnmanagedObject.ToPointer())->polyline(polylineObj.UnmanagedObject);
        public abstract bool PolyPolygon(EvnoTec.ZaldeLix.Geometry.UInt32Collection numPolygonPositions, EvnoTec.ZaldeLix.Geometry.Point3dCollection polygonPositions, EvnoTec.ZaldeLix.Geometry.UInt32Collection numPolygonPoints, EvnoTec.ZaldeLix.Geometry.Point3dCollection polygonPoints, Colors.EntityColorCollection outlineColors, LinetypeCollection outlineTypes, Colors.EntityColorCollection fillColors, Colors.TransparencyCollection fillOpacities);
        public abstract bool PolyPolyline(PolylineCollection polylineCollection);
        public abstract EvnoTec.ZaldeLix.Geometry.Matrix3d PushOrientationTransform(OrientationBehavior behavior);
        /// <summary>
        /// The Point3d and Point2d overloads of PushPositionTransform and PushScaleTransform are
        /// separate abstract members, and each must be implemented.
        /// </summary>
        public abstract EvnoTec.ZaldeLix.Geometry.Matrix3d PushPositionTransform(PositionBehavior behavior, EvnoTec.ZaldeLix.Geometry.Point3d offset);
        public abstract EvnoTec.ZaldeLix.Geometry.Matrix3d PushPositionTransform(PositionBehavior behavior, EvnoTec.ZaldeLix.Geometry.Point2d offset);
        public abstract EvnoTec.ZaldeLix.Geometry.Matrix3d PushScaleTransform(ScaleBehavior behavior, EvnoTec.ZaldeLix.Geometry.Point3d extents);
        public abstract EvnoTec.ZaldeLix.Geometry.Matrix3d PushScaleTransform(ScaleBehavior behavior, EvnoTec.ZaldeLix.Geometry.Point2d extents);
    }
}
