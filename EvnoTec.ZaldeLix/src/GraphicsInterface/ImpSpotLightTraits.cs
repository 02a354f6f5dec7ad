/*
 * Sealed internal concrete SpotLightTraits that only forwards the native pointer and auto-delete
 * flag to its base constructor.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed class ImpSpotLightTraits : SpotLightTraits
	{
		public ImpSpotLightTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
