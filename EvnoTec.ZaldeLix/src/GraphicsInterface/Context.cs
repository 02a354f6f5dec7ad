/*
 * Abstract managed bases for the graphics interface: a drawing context and the common, world and
 * viewport draw objects passed to drawing code. Each wraps a native object through RXObject, and
 * GetUnmanagedObject reinterprets the held pointer as the matching native type. WorldDraw and
 * ViewportDraw both derive from CommonDraw, which exposes its Context. Most members are abstract
 * and supplied by concrete subclasses, while Context gives fixed defaults for a few queries.
 */
using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiContext")]
    public abstract class Context : RXObject
    {
        protected Context(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        public abstract unsafe Database Database { get; }
        public abstract unsafe bool IsPlotGeneration { get; }
        public abstract unsafe bool IsPostScriptOut { get; }
        public abstract unsafe bool IsBoundaryClipping { get; }
        internal unsafe ZcGiContext* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcGiContext*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// No-op by default; subclasses can override it.
        /// </summary>
        public virtual unsafe void DisableFastMoveDrag()
        {
        }
        /// <summary>
        /// These defaults return fixed values without touching the native object: zero line weight,
        /// a default-constructed color, no nesting and TrueType text supported.
        /// </summary>
        public virtual unsafe LineWeight ByBlockLineWeight => LineWeight.LineWeight000;
        public virtual unsafe EntityColor EffectiveColor => new EntityColor();
        public virtual unsafe bool IsNesting => false;
        public virtual unsafe bool SupportsTrueTypeText => true;
    }

    [Wrapper("ZcGiCommonDraw")]
    public abstract class CommonDraw : RXObject
    {
        /// <summary>
        /// Internal constructor, so only types in this assembly can derive directly from
        /// CommonDraw; WorldDraw opens derivation with a protected constructor, while ViewportDraw
        /// keeps its constructor internal.
        /// </summary>
        internal CommonDraw(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        public abstract unsafe double Deviation(DeviationType deviationType, EvnoTec.ZaldeLix.Geometry.Point3d pointOnCurve);
        public abstract unsafe Context Context { get; }
        public abstract unsafe bool IsDragging { get; }
        public abstract unsafe int NumberOfIsolines { get; }
        public abstract unsafe Geometry RawGeometry { get; }
        public abstract unsafe bool RegenAbort { get; }

        public abstract unsafe RegenType RegenType { get; }

        public abstract unsafe SubEntityTraits SubEntityTraits { get; }
        internal unsafe ZcGiCommonDraw* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcGiCommonDraw*)UnmanagedObject.ToPointer();
        }
    }

    [Wrapper("ZcGiWorldDraw")]
    public abstract class WorldDraw : CommonDraw
    {
        protected WorldDraw(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        public abstract unsafe WorldGeometry Geometry { get; }
        internal unsafe ZcGiWorldDraw* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcGiWorldDraw*)UnmanagedObject.ToPointer();
        }
    }	
    
    [Wrapper("ZcGiViewportDraw")]
    public abstract class ViewportDraw : CommonDraw
    {
        internal ViewportDraw(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        public abstract unsafe Viewport Viewport { get; }
        public abstract unsafe ViewportGeometry Geometry { get; }
        public abstract unsafe int SequenceNumber { get; }
        public abstract unsafe ObjectId ViewportObjectId { get; }
        internal unsafe ZcGiViewportDraw* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            return (ZcGiViewportDraw*)UnmanagedObject.ToPointer();
        }
        public virtual unsafe bool IsValidId(IntPtr id)
        {
            // Forwards id to the native viewport-draw object's isValidId and returns its answer
            // unchanged.
            return GetUnmanagedObject()->isValidId(id);
        }
    }
}
