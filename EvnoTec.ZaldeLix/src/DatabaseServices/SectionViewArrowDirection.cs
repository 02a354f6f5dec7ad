/*
 * Points a section view's arrows towards (0) or away from (1) the cutting plane; towards is the
 * default.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbModelDocViewStyle::ArrowDirection")]
	public enum SectionViewArrowDirection
	{
		TowardsCuttingPlane = 0,
		AwayFromCuttingPlane = 1,
	}
}
