/*
 * Plain holder of a datum's id and description in public, writable fields.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoDatum")]
	public class GeoDatum
	{
		public string id;

		public string desc;

		public GeoDatum(string id, string desc)
		{
			this.id = id;
			this.desc = desc;
		}
	}
}
