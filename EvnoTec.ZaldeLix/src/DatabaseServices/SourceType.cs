/*
 * Records where a view border's content comes from: not defined (0), one of two external sources
 * (1, 2) or model space (3).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ViewBorder::SourceType")]
	public enum SourceType
	{
		SourceNotDefined = 0,
		InventorSource = 1,
		FusionSource = 2,
		ModelSpaceSource = 3,
	}
}
