/*
 * Internal concrete subclass of ContextualColors that adds nothing and passes the native pointer
 * and auto-delete flag to its base.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal class ImpContextualColors : ContextualColors
	{
		public ImpContextualColors(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
