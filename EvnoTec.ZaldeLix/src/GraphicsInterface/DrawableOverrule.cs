/*
 * Bridges a native drawable overrule to managed code. Each virtual drawing method gets the native
 * pointers of its arguments and of this overrule, then forwards them to OverruleWrapper. A
 * subclass that overrides a method can call the base version to get the forwarded result.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiDrawableOverrule")]
    public abstract class DrawableOverrule : Overrule
    {
        internal DrawableOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcGiDrawableOverrule* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper)(object)this)
            {
                return (ZcGiDrawableOverrule*)(void*)((IntPtr)0);
            }
            return (ZcGiDrawableOverrule*)(void*)UnmanagedObject;
        }

        /// <summary>
        /// Sealed. The pointer is cast to NativeDrawableOverrule here, not to ZcGiDrawableOverrule
        /// as in the drawing methods.
        /// </summary>
        public sealed override unsafe void SetIdFilter(ObjectId[] ids)
        {
            OverruleWrapper.SetIdFilter((NativeDrawableOverrule*)GetUnmanagedObject(), ids);
        }

        /// <summary>
        /// Both arguments are dereferenced for their native pointers, so neither may be null. The
        /// native status is returned as an int.
        /// </summary>
        public virtual unsafe int SetAttributes(Drawable drawable, DrawableTraits traits)
        {
            ZcGiDrawableTraits* ptr = traits.GetUnmanagedObject();
            ZcGiDrawable* unmanagedObject = drawable.GetUnmanagedObject();
            return (int)OverruleWrapper.SetAttributes((ZcGiDrawableOverrule*)(void*)(IntPtr)GetUnmanagedObject(), unmanagedObject, ptr);
        }

        /// <summary>
        /// The native boolean is marshalled as a single byte (U1).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool WorldDraw(Drawable drawable, WorldDraw wd)
        {
            ZcGiWorldDraw* ptr = wd.GetUnmanagedObject();
            ZcGiDrawable* unmanagedObject = drawable.GetUnmanagedObject();
            return OverruleWrapper.WorldDraw((ZcGiDrawableOverrule*)(void*)(IntPtr)GetUnmanagedObject(), unmanagedObject, ptr);
        }

        public virtual unsafe void ViewportDraw(Drawable drawable, ViewportDraw vd)
        {
            ZcGiViewportDraw* ptr = vd.GetUnmanagedObject();
            ZcGiDrawable* unmanagedObject = drawable.GetUnmanagedObject();
            OverruleWrapper.ViewportDraw((ZcGiDrawableOverrule*)(void*)(IntPtr)GetUnmanagedObject(), unmanagedObject, ptr);
        }

        /// <summary>
        /// Forwards the same way as ViewportDraw, but returns the native flag value converted to
        /// int.
        /// </summary>
        public virtual unsafe int ViewportDrawLogicalFlags(Drawable drawable, ViewportDraw vd)
        {
            ZcGiViewportDraw* ptr = vd.GetUnmanagedObject();
            ZcGiDrawable* unmanagedObject = drawable.GetUnmanagedObject();
            return (int)OverruleWrapper.ViewportDrawLogicalFlags((ZcGiDrawableOverrule*)(void*)(IntPtr)GetUnmanagedObject(), unmanagedObject, ptr);
        }
    }
}
