/*
 * Value type describing one element of a multiline style by its offset, color and linetype id. It
 * has read-only accessors and a formatter that writes the three values in parentheses.
 */
using System;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct MlineStyleElement
    {
        internal double m_offset;
        internal Color m_color;
        internal ObjectId m_linetypeId;

        public MlineStyleElement(double offset, Color color, ObjectId linetypeId)
        {
            m_offset = offset;
            m_color = color;
            m_linetypeId = linetypeId;
        }
        public string ToString(IFormatProvider provider)
        {
            object[] args = new object[3];
            args[0] = m_offset;
            args[1] = m_color.ToString(provider);
            args[2] = m_linetypeId.ToString(provider);
            // For offset 0.5 the result begins "(0.5," and is followed by the color and id text,
            // each formatted with the same provider. ToString() passes null, which string.Format
            // treats as the current culture.
            return string.Format(provider, "({0},{1},{2})", args);
        }
        public override string ToString()
        {
            return ToString(null);
        }

        public Color Color
        {
            get
            {
                if (m_color == null)
                    m_color = new EvnoTec.ZaldeLix.Colors.Color();
                return m_color;
            }
        }
        public ObjectId LinetypeId
        {
            get
            {
                return m_linetypeId;
            }
        }
        public double Offset
        {
            get
            {
                return m_offset;
            }
        }
    }
}
