using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	/// <summary>
	/// A color as red, green and blue intensities (as ColorRGBA, without alpha), laid out as the
	/// native one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Runtime.Wrapper("ZcGiColorRGB")]
	public struct ColorRGB
	{
		internal double m_red;
		internal double m_green;
		internal double m_blue;
	}
}
