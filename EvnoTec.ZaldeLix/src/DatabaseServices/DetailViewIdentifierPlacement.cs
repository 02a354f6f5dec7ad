/*
 * Places a detail view identifier outside or on the boundary; the odd codes 1 and 3 add a leader
 * to each placement.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbDetailViewStyle::IdentifierPlacement")]
	public enum DetailViewIdentifierPlacement
	{
		OutsideBoundary = 0,
		OutsideBoundaryWithLeader = 1,
		OnBoundary = 2,
		OnBoundaryWithLeader = 3,
	}
}
