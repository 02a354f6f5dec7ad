namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGiGlyph")]
    public abstract class Glyph : Drawable
    {
        protected Glyph(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        internal unsafe ZcGiGlyph* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }
            return (ZcGiGlyph*) base.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Sealed so every glyph reports the same attributes and logical flags. World draw returns
        /// false, so all drawing is left to the viewport pass.
        /// </summary>
        protected internal sealed override int SubSetAttributes(DrawableTraits traits) => 
            ((int) 1);

        protected internal sealed override int SubViewportDrawLogicalFlags(ViewportDraw vd) => 
            1;

        protected internal sealed override bool SubWorldDraw(WorldDraw wd) => 
            false;

        /// <summary>
        /// Each concrete glyph positions itself here.
        /// </summary>
        public abstract void SetLocation(Point3d point);
    }
}
