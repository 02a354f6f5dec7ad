/*
 * Sealed internal subclass of Glyph whose constructor forwards to the base and whose
 * SubViewportDraw override does nothing when called.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpGlyph : Glyph
	{
		public ImpGlyph(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		protected internal sealed override void SubViewportDraw(ViewportDraw vd)
		{
		}
	}
}
