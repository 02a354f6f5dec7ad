/*
 * Holds one pixel as separate blue, green, red and alpha bytes. A pixel is built from four bytes
 * or from one packed 32-bit value, then read or changed through properties.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiPixelBGRA32")]
    public struct PixelBGRA32
    {
        // Fields
        internal byte m_blue;
        internal byte m_green;
        internal byte m_red;
        internal byte m_alpha;

        public PixelBGRA32(byte blue, byte green, byte red, byte alpha)
        {
            m_blue = blue;
            m_green = green;
            m_red = red;
            m_alpha = alpha;
        }

        /// <summary>
        /// Unpacks from the most significant byte down: blue, green, red, alpha. For 0x11223344
        /// this gives blue 0x11, green 0x22, red 0x33 and alpha 0x44.
        /// </summary>
        public PixelBGRA32(uint bgra)
        {
            m_blue = (byte)((bgra & 0xFF000000) >> 24);
            m_green = (byte)((bgra & 0x00FF0000) >> 16);
            m_red = (byte)((bgra & 0x0000FF00) >> 8);
            m_alpha = (byte)((bgra & 0x000000FF));
        }

        public byte Alpha
        {
            get
            {
                return m_alpha;
            }
            set
            {
                m_alpha = value;
            }
        }

        public byte Blue
        {
            get
            {
                return m_blue;
            }
            set
            {
                m_blue = value;
            }
        }

        public byte Green
        {
            get
            {
                return m_green;
            }
            set
            {
                m_green = value;
            }
        }

        public byte Red
        {
            get
            {
                return m_red;
            }
            set
            {
                m_red = value;
            }
        }

        /// <summary>
        /// Resets blue, green and red to 0 and alpha to 255, the largest byte value; a pixel made
        /// with new PixelBGRA32() instead has alpha 0.
        /// </summary>
        public void init()
        {
            m_blue = 0;
            m_green = 0;
            m_red = 0;
            m_alpha = 255;
        }
    }

}
