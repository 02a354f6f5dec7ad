/*
 * Lists associative status codes 0 to 6; IsUpToDataAssocStatus is 0, the enum's default, and the
 * rest cover change kinds, failed evaluation, erasure and suppression.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocStatus")]
	public enum AssocStatus : int
	{
		IsUpToDataAssocStatus = 0,
		ChangedDirectlyAssocStatus = 1,
		ChangedTransitivelyAssocStatus = 2,
		ChangedNoDifferenceAssocStatus = 3,
		FailedToEvaluateAssocStatus = 4,
		ErasedAssocStatus = 5,
		SuppressedAssocStatus = 6,
	}
}
