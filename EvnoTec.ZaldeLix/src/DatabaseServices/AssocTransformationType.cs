/*
 * Names the transformation in an associative operation: not specified (0), then stretch, rotate or
 * move (1 to 3).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocTransformationType")]
	public enum AssocTransformationType : int
	{
		NotSpecified = 0,
		Stretch = 1,
		Rotate = 2,
		Move = 3
	}
}
