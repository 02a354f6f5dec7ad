/*
 * Immutable pair of a border color and an integer weight for a viewport, set only through the
 * constructor; a default instance has weight 0.
 */
using System.Drawing;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	public struct ViewportBorderProperties
	{
		private Color m_color;

		private int m_weight;

		public Color Color => m_color;

		public int Weight => m_weight;

		public ViewportBorderProperties(Color color, int weight)
		{
			m_color = color;
			m_weight = weight;
		}
	}
}
