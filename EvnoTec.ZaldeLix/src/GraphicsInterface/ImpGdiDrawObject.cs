/*
 * Sealed internal subclass of GdiDrawObject whose constructor here passes the native pointer and
 * auto-delete flag unchanged to the base.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal sealed partial class ImpGdiDrawObject : GdiDrawObject
	{
		public ImpGdiDrawObject(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
