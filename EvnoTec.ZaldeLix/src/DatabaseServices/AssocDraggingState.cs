/*
 * Lists the stages of an associative drag as codes 0 to 3: not dragging, then the first,
 * intermediate and last samples.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocDraggingState")]
	public enum AssocDraggingState
	{
		NotDraggingAssocDraggingState = 0,
		FirstSampleAssocDraggingState = 1,
		IntermediateSampleAssocDraggingState = 2,
		LastSampleAssocDraggingState = 3,
	}
}
