/*
 * Plain holder of an ellipsoid's id, description, radii, flattening ratio and eccentricity in
 * public fields; the constructor stores each argument as given and derives none of them from the
 * radii.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoEllipsoid")]
	public class GeoEllipsoid
	{
		public string id;

		public string desc;

		public double equatorialRadius;

		public double polarRadius;

		public double flatteningRatio;

		public double eccentricity;

		public GeoEllipsoid(string id, string desc, double equatorialRadius, double polarRadius, double flatteningRatio, double eccentricity)
		{
			this.id = id;
			this.desc = desc;
			this.equatorialRadius = equatorialRadius;
			this.eccentricity = eccentricity;
			this.polarRadius = polarRadius;
			this.flatteningRatio = flatteningRatio;
		}
	}
}
