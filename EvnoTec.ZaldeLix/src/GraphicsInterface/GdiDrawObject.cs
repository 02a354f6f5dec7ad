/*
 * Abstract base for objects that a subclass draws into a GDI device context, with the subclass
 * supplying Height, Width and Draw.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiGdiDrawObject")]
	public abstract class GdiDrawObject : RXObject
	{
		public abstract int Height
		{
			get;
		}

		public abstract int Width
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Draw(IntPtr hDC, Rectangle bounds);

		protected GdiDrawObject(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
			// InitUnmanagedObject runs during construction. If it throws, flag stays false and the
			// finally block disposes the base before the exception propagates.
			bool flag = false;
			try
			{
				base.InitUnmanagedObject();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe ZcGiGdiDrawObject* GetUnmanagedObject()
		{
			return (ZcGiGdiDrawObject*)base.GetUnmanagedObject();
		}
	}
}
