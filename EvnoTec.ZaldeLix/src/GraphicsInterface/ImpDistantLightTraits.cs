/*
 * Sealed internal concrete subclass of DistantLightTraits whose only member forwards the native
 * pointer and auto-delete flag to the base constructor.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed class ImpDistantLightTraits : DistantLightTraits
	{
		public ImpDistantLightTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
