/*
 * Ranks whether an associative item can be evaluated: -1000 means it cannot, 1000 means it can,
 * and 0 means undetermined.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocEvaluationPriority")]
	public enum AssocEvaluationPriority : int
	{
		CannotBeEvaluatedAssocEvaluationPriority = -1000,
		CannotDermineAssocEvaluationPriority = 0,
		CanBeEvaluatedAssocEvaluationPriority = 1000,
	}
}
