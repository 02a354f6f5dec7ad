/*
 * Stores a colour as four doubles (red, green, blue and alpha) in sequential layout, so the fields
 * sit in that order in memory. The properties read and write the fields directly, with no range
 * check.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Windows;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ColorRGBA
	{
		internal double m_red;
		internal double m_green;
		internal double m_blue;
		internal double m_alpha;
		/// <summary>
		/// The three-argument form sets alpha to 1.0, so new ColorRGBA(0.2, 0.4, 0.6) has Alpha
		/// 1.0.
		/// </summary>
		public ColorRGBA(double red, double green, double blue)
		{
			this.m_red = red;
			this.m_green = green;
			this.m_blue = blue;
			this.m_alpha = 1.0;
		}

		public ColorRGBA(double red, double green, double blue, double alpha)
		{
			this.m_red = red;
			this.m_green = green;
			this.m_blue = blue;
			this.m_alpha = alpha;
		}

		/// <summary>
		/// Sets all four channels to zero, alpha included. This matches default(ColorRGBA) rather
		/// than the three-argument constructor.
		/// </summary>
		internal void init()
		{
			this.m_red = 0.0;
			this.m_green = 0.0;
			this.m_blue = 0.0;
			this.m_alpha = 0.0;
		}

		public double Red
		{
			get
			{
				return this.m_red;
			}
			set
			{
				this.m_red = value;
			}
		}

		public double Green
		{
			get
			{
				return this.m_green;
			}
			set
			{
				this.m_green = value;
			}
		}

		public double Blue
		{
			get
			{
				return this.m_blue;
			}
			set
			{
				this.m_blue = value;
			}
		}

		public double Alpha
		{
			get
			{
				return this.m_alpha;
			}
			set
			{
				this.m_alpha = value;
			}
		}
	}
}
