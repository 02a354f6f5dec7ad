/*
 * Gives the shape of a detail symbol's boundary: circular (0), rectangular (1) or custom (2).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbDetailSymbol::BoundaryType")]
	public enum DetailSymbolBoundaryType
	{
		CircularBoundary = 0,
		RectangularBoundary = 1,
		CustomBoundary = 2,
	}
}
