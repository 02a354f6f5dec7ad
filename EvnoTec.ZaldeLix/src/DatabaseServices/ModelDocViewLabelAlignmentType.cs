/*
 * Aligns a model documentation view label to the left, center or right, as codes 0, 1 and 2.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbModelDocViewStyle::AlignmentType")]
	public enum ModelDocViewLabelAlignmentType
	{
		AignmentLeft = 0,
		AignmentCenter = 1,
		AignmentRight = 2,
	}
}
