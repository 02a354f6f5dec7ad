/*
 * Sets a view border's display style: taken from the base view (0), or wireframe or shaded with
 * visible or hidden edges (1 to 4).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ViewBorder::ViewStyleType")]
	public enum ViewStyleType
	{
		FromBase = 0,
		WireframeVisibleEdges = 1,
		WireframeHiddenEdges = 2,
		ShadedVisibleEdges = 3,
		ShadedHiddenEdges = 4,
	}
}
