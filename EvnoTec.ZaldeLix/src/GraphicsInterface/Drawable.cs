using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Base of everything the graphics system draws. A drawable that no database holds has the null
    /// id and is not persistent; the Sub* members are what a subclass draws.
    /// </summary>
    [Wrapper("ZcGiDrawable")]
    public abstract class Drawable : RXObject
    {
        protected internal Drawable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        protected Drawable()
        {
        }

        internal new unsafe ZcGiDrawable* GetUnmanagedObject()
        {
            return (ZcGiDrawable*)UnmanagedObject.ToPointer();
        }

        public virtual ObjectId Id => new ObjectId();

        public virtual bool IsPersistent => false;

        protected internal virtual int SubSetAttributes(DrawableTraits traits) => 0;

        protected internal virtual void SubViewportDraw(ViewportDraw vd)
        {
        }

        protected internal virtual int SubViewportDrawLogicalFlags(ViewportDraw vd) => 0;

        protected internal virtual bool SubWorldDraw(WorldDraw wd) => false;
    }
}
