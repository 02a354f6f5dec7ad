/*
 * Sealed internal concrete RenderSettingsTraits whose only member hands the native pointer and
 * auto-delete flag to the base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed class ImpRenderSettingsTraits : RenderSettingsTraits
	{
		public ImpRenderSettingsTraits(IntPtr umanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(umanagedPointer, autoDelete)
		{
		}
	}
}
