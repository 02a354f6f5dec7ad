/*
 * Names overridable detail symbol properties; the values start at 1, so the default 0 matches no
 * member.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbDetailSymbol::OverriddenProperty")]
	public enum DetailSymbolOverriddenProperty
	{
		ModelEdge = 1,
		IdentifierPosition = 2,
	}
}
