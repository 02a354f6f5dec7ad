/*
 * Sealed internal subclass of GradientBackgroundTraits whose constructor here hands the native
 * pointer and auto-delete flag to the base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpGradientBackgroundTraits : GradientBackgroundTraits
	{
		public ImpGradientBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
