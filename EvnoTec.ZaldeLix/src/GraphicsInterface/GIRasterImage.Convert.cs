using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	public partial class GIRasterImage
	{
		/// <summary>
		/// A converted copy of the image, owned by the new wrapper: palette to RGB, brightness,
		/// contrast and fade applied over the background color, flipped as asked; repeatPattern
		/// tiles the image.
		/// </summary>
		public unsafe GIRasterImage Convert([MarshalAs(UnmanagedType.U1)] bool convertPaletteToRGB, double brightness, double contrast, double fade, Color backgroundColor, [MarshalAs(UnmanagedType.U1)] bool flipX, [MarshalAs(UnmanagedType.U1)] bool flipY, [MarshalAs(UnmanagedType.U1)] bool repeatPattern)
		{
			return new GIRasterImage((IntPtr)Module1.GiRasterImageConvert(GetUnmanagedObject(), convertPaletteToRGB, brightness, contrast, fade, backgroundColor.ToArgb(), flipX, flipY, repeatPattern), true);
		}
	}
}
