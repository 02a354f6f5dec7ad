using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // The draw members of ImpWorldDraw and ImpViewportDraw, each forwarded to the native draw object;
    // the objects it hands out are wrapped without taking them over.
    unsafe partial class ImpWorldDraw
    {
        /// <summary>
        /// The point goes by the address of this by-value copy, so the native call cannot change
        /// the caller's point.
        /// </summary>
        public sealed override double Deviation(DeviationType deviationType, Point3d pointOnCurve) => GetUnmanagedObject()->deviation((int)deviationType, (ZcGePoint3d*)&pointOnCurve);
        /// <summary>
        /// Context, RawGeometry, SubEntityTraits and Geometry are wrapped with autoDelete false and
        /// then cast; a native object of another type fails the cast with InvalidCastException.
        /// </summary>
        public sealed override Context Context => (Context)RXObject.Create((IntPtr)GetUnmanagedObject()->context(), false);
        public sealed override bool IsDragging => GetUnmanagedObject()->isDragging();
        public sealed override int NumberOfIsolines => (int)GetUnmanagedObject()->numberOfIsolines();
        public sealed override Geometry RawGeometry => (Geometry)RXObject.Create((IntPtr)GetUnmanagedObject()->rawGeometry(), false);
        public sealed override bool RegenAbort => GetUnmanagedObject()->regenAbort();
        public sealed override RegenType RegenType => (RegenType)GetUnmanagedObject()->regenType();
        public sealed override SubEntityTraits SubEntityTraits => (SubEntityTraits)RXObject.Create((IntPtr)GetUnmanagedObject()->subEntityTraits(), false);
        public sealed override WorldGeometry Geometry => (WorldGeometry)RXObject.Create((IntPtr)GetUnmanagedObject()->geometry(), false);
    }

    unsafe partial class ImpViewportDraw
    {
        /// <summary>
        /// ImpViewportDraw mirrors ImpWorldDraw. Only Geometry differs in type, and Viewport,
        /// SequenceNumber and ViewportObjectId are extra.
        /// </summary>
        public sealed override double Deviation(DeviationType deviationType, Point3d pointOnCurve) => GetUnmanagedObject()->deviation((int)deviationType, (ZcGePoint3d*)&pointOnCurve);
        public sealed override Context Context => (Context)RXObject.Create((IntPtr)GetUnmanagedObject()->context(), false);
        public sealed override bool IsDragging => GetUnmanagedObject()->isDragging();
        public sealed override int NumberOfIsolines => (int)GetUnmanagedObject()->numberOfIsolines();
        public sealed override Geometry RawGeometry => (Geometry)RXObject.Create((IntPtr)GetUnmanagedObject()->rawGeometry(), false);
        public sealed override bool RegenAbort => GetUnmanagedObject()->regenAbort();
        public sealed override RegenType RegenType => (RegenType)GetUnmanagedObject()->regenType();
        public sealed override SubEntityTraits SubEntityTraits => (SubEntityTraits)RXObject.Create((IntPtr)GetUnmanagedObject()->subEntityTraits(), false);
        public sealed override ViewportGeometry Geometry => (ViewportGeometry)RXObject.Create((IntPtr)GetUnmanagedObject()->geometry(), false);
        public sealed override Viewport Viewport => (Viewport)RXObject.Create((IntPtr)GetUnmanagedObject()->viewport(), false);
        public sealed override int SequenceNumber => (int)GetUnmanagedObject()->sequenceNumber();
        /// <summary>
        /// The viewport id is rebuilt from the native pointer on each read, not cached.
        /// </summary>
        public sealed override ObjectId ViewportObjectId => new ObjectId((IntPtr)GetUnmanagedObject()->viewportObjectId());
    }
}
