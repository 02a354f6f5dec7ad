/*
 * Names implicit points on geometry: start, end, mid and center (0 to 3), plus a define point (4).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDb::ImplicitPointType")]
	public enum ImplicitPointType
	{
		StartImplicit = 0,
		EndImplicit = 1,
		MidImplicit = 2,
		CenterImplicit = 3,
		DefineImplicit = 4,
	}
}
