/*
 * Selects one of two associative evaluation modes, stored as int: modify the objects (0) or modify
 * the action (1).
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocEvaluationMode")]
	public enum AssocEvaluationMode : int
	{
		ModifyObjectsAssocEvaluationMode = 0,
		ModifyActionAssocEvaluationMode = 1,
	}
}
