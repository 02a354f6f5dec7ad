/*
 * Plain name and value pair kept in private fields behind read-write properties; no native object
 * is involved and neither value is validated.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoProjectionParameter")]
	public class GeoProjectionParameter
	{
		private string m_name;

		private double m_value;

		public string name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public double value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}
	}
}
