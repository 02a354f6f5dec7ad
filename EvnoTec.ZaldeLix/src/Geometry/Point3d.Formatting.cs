using System;

namespace EvnoTec.ZaldeLix.Geometry
{
	public partial struct Point3d
	{
		//
		// Summary:
		//     "(x,y,z)", each coordinate written with the given format and provider.
		public string ToString(string format, IFormatProvider provider)
		{
			return string.Format(provider, "({0},{1},{2})", x.ToString(format, provider), y.ToString(format, provider), z.ToString(format, provider));
		}
	}
}
