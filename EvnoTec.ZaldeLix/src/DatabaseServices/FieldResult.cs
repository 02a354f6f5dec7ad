/*
 * Abstract result sink. An evaluator stores the computed value and the evaluation status, code and
 * message here.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("OdFdFieldResult")]
	public abstract partial class FieldResult : RXObject
	{
		public abstract void SetFieldValue(object pValue);

		public abstract void setEvaluationStatus(FieldEvaluationStatus errorStatus, int errorCode, string errorMessage);

		internal FieldResult(nint unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }
	}
}
