/*
 * Names the kinds of associative constraint as integer codes 0 to 9, where 0 means no constraint.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public enum AssocConstraintType
	{
		NoneAssocConstraintType = 0,
		DistanceAssocConstraintType = 1,
		HorizontalDistanceAssocConstraintType = 2,
		VerticalDistanceAssocConstraintType = 3,
		/// <summary>
		/// The four angle kinds take consecutive codes 4 through 7 and differ only in their numeric
		/// suffix.
		/// </summary>
		Angle0AssocConstraintType = 4,
		Angle1AssocConstraintType = 5,
		Angle2AssocConstraintType = 6,
		Angle3AssocConstraintType = 7,
		RadiusAssocConstraintType = 8,
		DiameterAssocConstraintType = 9,
	}
}
