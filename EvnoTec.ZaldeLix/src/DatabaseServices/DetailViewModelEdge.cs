/*
 * Chooses how a detail view's model edge is drawn: smooth, smooth with a border or a connection
 * line (0 to 2), or jagged (3).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbDetailViewStyle::ModelEdge")]
	public enum DetailViewModelEdge
	{
		Smooth = 0,
		SmoothWithBorder = 1,
		SmoothWithConnectionLine = 2,
		Jagged = 3,
	}
}
