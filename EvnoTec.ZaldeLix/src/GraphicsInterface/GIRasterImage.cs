/*
 * Wraps a native raster image and offers a chain of Convert overloads that fill in default
 * arguments one at a time. Each shorter overload adds the next default and forwards to the
 * overload with one more parameter. A call that supplies only the first argument therefore reaches
 * the eight-argument Convert with brightness 50, contrast 50, fade 0, a fully transparent black
 * background, no flips and a final false.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiRasterImage")]
	public partial class GIRasterImage : RXObject
	{
		/// <summary>
		/// Yields a null pointer when the null check on this holds; otherwise reinterprets the
		/// address held in UnmanagedObject as the native raster image type.
		/// </summary>
		internal unsafe ZcGiRasterImage* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiRasterImage* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiRasterImage*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		protected internal GIRasterImage(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB)
		{
			return this.Convert(convertPaletteToRGB, 50.0);
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness)
		{
			return this.Convert(convertPaletteToRGB, brightness, 50.0);
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness, double contrast)
		{
			return this.Convert(convertPaletteToRGB, brightness, contrast, 0.0);
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness, double contrast, double fade)
		{
			Color color = Color.FromArgb(0, 0, 0, 0);
			return this.Convert(convertPaletteToRGB, brightness, contrast, fade, color);
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness, double contrast, double fade, Color backgroundColor)
		{
			return this.Convert(convertPaletteToRGB, brightness, contrast, fade, backgroundColor, false, false);
		}

		public GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness, double contrast, double fade, Color backgroundColor, [MarshalAs(UnmanagedType.U1)] bool flipX, [MarshalAs(UnmanagedType.U1)] bool flipY)
		{
			return this.Convert(convertPaletteToRGB, brightness, contrast, fade, backgroundColor, flipX, flipY, false);
		}
	}
}
