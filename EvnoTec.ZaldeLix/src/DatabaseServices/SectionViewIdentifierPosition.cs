/*
 * Positions a section view identifier at the end of the cutting plane, above the arrow line or
 * symbol, or at an arrow's start or end.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public enum SectionViewIdentifierPosition
	{
		EndCuttingPlane = 0,
		AboveDirectionArrowLine = 1,
		AboveDirectionArrowSymbol = 2,
		StartDirectionArrow = 3,
		EndDirectionArrow = 4,
	}
}
