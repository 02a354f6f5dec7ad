/*
 * Wraps an unmanaged draw stream as a Drawable. The Sub* overrides cast the stream to the generic
 * drawable pointer, pass it with the traits or draw context to Module1 functions and return their
 * results. Owner and IsValid read or change state kept on the unmanaged side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	public class DrawStream : Drawable
	{
		internal unsafe ZcGiDrawStream* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiDrawStream*)((void*)intPtr);
		}

		protected internal DrawStream(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		protected internal override unsafe int SubSetAttributes(DrawableTraits traits)
		{
			// A null traits or draw-context argument is sent on as a null pointer instead of being
			// dereferenced.
			return Module1.pmq((ZcGiDrawable*)this.GetUnmanagedObject(), (traits == null) ? null : traits.GetUnmanagedObject());
		}

		protected internal override unsafe void SubViewportDraw(ViewportDraw vd)
		{
			Module1.pmp((ZcGiDrawable*)this.GetUnmanagedObject(), (vd == null) ? null : vd.GetUnmanagedObject());
		}

		protected internal override unsafe int SubViewportDrawLogicalFlags(ViewportDraw vd)
		{
			return Module1.pmo((ZcGiDrawable*)this.GetUnmanagedObject(), (vd == null) ? null : vd.GetUnmanagedObject());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected internal override unsafe bool SubWorldDraw(WorldDraw wd)
		{
			return Module1.pmn((ZcGiDrawable*)this.GetUnmanagedObject(), (wd == null) ? null : wd.GetUnmanagedObject());
		}

		public unsafe Drawable Owner
		{
			get
			{
				IntPtr intPtr = new IntPtr((void*)Module1.pmm(this.GetUnmanagedObject()));
				// autoDelete is false, so the returned wrapper does not take ownership of the
				// owner object. The cast throws if the created wrapper is non-null and not a
				// Drawable.
				return (Drawable)RXObject.Create(intPtr, false);
			}
			set
			{
				Module1.pml(this.GetUnmanagedObject(), (value == null) ? null : value.GetUnmanagedObject());
			}
		}

		public unsafe bool IsValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.pmk(this.GetUnmanagedObject());
			}
		}
	}
}
