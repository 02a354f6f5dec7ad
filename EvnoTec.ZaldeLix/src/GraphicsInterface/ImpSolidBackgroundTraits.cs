/*
 * Sealed internal subclass of SolidBackgroundTraits whose constructor here passes the native
 * pointer and auto-delete flag unchanged to the base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpSolidBackgroundTraits : SolidBackgroundTraits
	{
		public ImpSolidBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
