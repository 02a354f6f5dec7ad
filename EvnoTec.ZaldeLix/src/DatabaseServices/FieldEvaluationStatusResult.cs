/*
 * Immutable value that holds a field evaluation status, a numeric error code and a message, all
 * set only through the constructor. A default instance has code 0, a null message and the default
 * status.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public struct FieldEvaluationStatusResult
	{
		private int errorCode;
		private string errorMessage;
		private FieldEvaluationStatus status;

		public FieldEvaluationStatusResult(FieldEvaluationStatus s, int e, string m)
		{
			status = s;
			errorCode = e;
			errorMessage = m;
		}

		public int ErrorCode
		{
			get
			{
				return errorCode;
			}
		}

		public string ErrorMessage
		{
			get
			{
				return errorMessage;
			}
		}

		public FieldEvaluationStatus Status
		{
			get
			{
				return status;
			}
		}
	}
}
