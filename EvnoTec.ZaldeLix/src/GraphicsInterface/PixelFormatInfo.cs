/*
 * Describes a pixel layout by the bit position and bit width of the red, green, blue and alpha
 * channels, plus total bits per pixel. It defines equality across all nine fields and offers
 * paired predicates and setters for five fixed layouts. Each setter writes exactly the fields its
 * predicate checks, so calling setBGR and then isBGR gives true. The 24-bit and 16-bit setters
 * leave the alpha fields untouched. A value first set to RGBA and then to RGB therefore still
 * carries alphaOffset 24 and numAlphaBits 8: isRGB is true, yet == against a fresh value given
 * setRGB is false.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("tagPixelFormatInfo")]
	public struct PixelFormatInfo
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(PixelFormatInfo inf, PixelFormatInfo inf2)
		{
			// Compares all nine fields, alpha included, so two layouts that differ only in unused
			// alpha fields are unequal.
			return inf.redOffset == inf2.redOffset && inf.greenOffset == inf2.greenOffset && inf.blueOffset == inf2.blueOffset && inf.alphaOffset == inf2.alphaOffset && inf.bitsPerPixel == inf2.bitsPerPixel && inf.numRedBits == inf2.numRedBits && inf.numGreenBits == inf2.numGreenBits && inf.numBlueBits == inf2.numBlueBits && inf.numAlphaBits == inf2.numAlphaBits;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(PixelFormatInfo inf, PixelFormatInfo inf2)
		{
			return !(inf == inf2);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isRGB()
		{
			// Red in bits 0 to 7, green in 8 to 15 and blue in 16 to 23 of a 24-bit pixel; the
			// alpha fields are not checked.
			return this.bitsPerPixel == 24 && this.redOffset == 0 && this.greenOffset == 8 && this.blueOffset == 16 && this.numRedBits == 8 && this.numGreenBits == 8 && this.numBlueBits == 8;
		}

		public void setRGB()
		{
			this.bitsPerPixel = 24;
			this.redOffset = 0;
			this.greenOffset = 8;
			this.blueOffset = 16;
			this.numRedBits = 8;
			this.numGreenBits = 8;
			this.numBlueBits = 8;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isBGR()
		{
			// Mirror of isRGB: blue now sits at bit 0 and red at bit 16, while green stays at 8.
			return this.bitsPerPixel == 24 && this.redOffset == 16 && this.greenOffset == 8 && this.blueOffset == 0 && this.numRedBits == 8 && this.numGreenBits == 8 && this.numBlueBits == 8;
		}

		public void setBGR()
		{
			this.bitsPerPixel = 24;
			this.redOffset = 16;
			this.greenOffset = 8;
			this.blueOffset = 0;
			this.numRedBits = 8;
			this.numGreenBits = 8;
			this.numBlueBits = 8;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool is16bitBGR()
		{
			// Five bits per channel at offsets 10, 5 and 0 fill bits 0 to 14, leaving the top bit
			// of the 16-bit pixel outside every color channel; alpha is not checked.
			return this.bitsPerPixel == 16 && this.redOffset == 10 && this.greenOffset == 5 && this.blueOffset == 0 && this.numRedBits == 5 && this.numGreenBits == 5 && this.numBlueBits == 5;
		}

		public void set16bitBGR()
		{
			this.bitsPerPixel = 16;
			this.redOffset = 10;
			this.greenOffset = 5;
			this.blueOffset = 0;
			this.numRedBits = 5;
			this.numGreenBits = 5;
			this.numBlueBits = 5;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isRGBA()
		{
			// Same color layout as isRGB widened to 32 bits, with an 8-bit alpha channel in bits
			// 24 to 31.
			return this.bitsPerPixel == 32 && this.alphaOffset == 24 && this.numAlphaBits == 8 && this.redOffset == 0 && this.greenOffset == 8 && this.blueOffset == 16 && this.numRedBits == 8 && this.numGreenBits == 8 && this.numBlueBits == 8;
		}

		public void setRGBA()
		{
			this.bitsPerPixel = 32;
			this.alphaOffset = 24;
			this.numAlphaBits = 8;
			this.redOffset = 0;
			this.greenOffset = 8;
			this.blueOffset = 16;
			this.numRedBits = 8;
			this.numGreenBits = 8;
			this.numBlueBits = 8;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isBGRA()
		{
			// BGR order in the low 24 bits plus an 8-bit alpha channel at offset 24.
			return this.bitsPerPixel == 32 && this.alphaOffset == 24 && this.numAlphaBits == 8 && this.redOffset == 16 && this.greenOffset == 8 && this.blueOffset == 0 && this.numRedBits == 8 && this.numGreenBits == 8 && this.numBlueBits == 8;
		}

		public void setBGRA()
		{
			this.bitsPerPixel = 32;
			this.alphaOffset = 24;
			this.numAlphaBits = 8;
			this.redOffset = 16;
			this.greenOffset = 8;
			this.blueOffset = 0;
			this.numRedBits = 8;
			this.numGreenBits = 8;
			this.numBlueBits = 8;
		}

		public short RedOffset
		{
			get
			{
				return this.redOffset;
			}
			set
			{
				this.redOffset = value;
			}
		}

		public short NumRedBits
		{
			get
			{
				return this.numRedBits;
			}
			set
			{
				this.numRedBits = value;
			}
		}

		public short GreenOffset
		{
			get
			{
				return this.greenOffset;
			}
			set
			{
				this.greenOffset = value;
			}
		}

		public short NumGreenBits
		{
			get
			{
				return this.numGreenBits;
			}
			set
			{
				this.numGreenBits = value;
			}
		}

		public short BlueOffset
		{
			get
			{
				return this.blueOffset;
			}
			set
			{
				this.blueOffset = value;
			}
		}

		public short NumBlueBits
		{
			get
			{
				return this.numBlueBits;
			}
			set
			{
				this.numBlueBits = value;
			}
		}

		public short AlphaOffset
		{
			get
			{
				return this.alphaOffset;
			}
			set
			{
				this.alphaOffset = value;
			}
		}

		public short NumAlphaBits
		{
			get
			{
				return this.numAlphaBits;
			}
			set
			{
				this.numAlphaBits = value;
			}
		}

		public short BitsPerPixel
		{
			get
			{
				return this.bitsPerPixel;
			}
			set
			{
				this.bitsPerPixel = value;
			}
		}

		/// <summary>
		/// The fields are internal and mutable, and the public properties read and write them with
		/// no range check, so any short value, negative ones included, is accepted.
		/// </summary>
		internal short redOffset;

		internal short numRedBits;

		internal short greenOffset;

		internal short numGreenBits;

		internal short blueOffset;

		internal short numBlueBits;

		internal short alphaOffset;

		internal short numAlphaBits;

		internal short bitsPerPixel;
	}
}
