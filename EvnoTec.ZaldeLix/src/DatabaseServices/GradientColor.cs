/*
 * Pairs a Color with a float value: the constructor sets both fields and get_Color and get_Value
 * return them, and because the fields are internal, code in this assembly can also change them.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct GradientColor
    {
        internal Color m_color;
        internal float m_value;
        static GradientColor()
        {
        }
        public GradientColor(Color color, float value)
        {
            m_color = color;
            m_value = value;
        }
        public Color get_Color()
        {
            return m_color;
        }
        public float get_Value()
        {
            return m_value;
        }
    }
}
