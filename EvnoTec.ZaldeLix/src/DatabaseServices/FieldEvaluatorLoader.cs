/*
 * Abstract loader contract. A subclass returns an evaluator for a given id, or finds one for a
 * Field and reports the chosen id through the ref parameter.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("OdFdFieldEvaluatorLoader")]
	public abstract class FieldEvaluatorLoader : RXObject
	{
		public abstract FieldEvaluator GetEvaluator(string pszEvalId);

		public abstract FieldEvaluator FindEvaluator(Field pField, ref string pszEvalId);

		internal FieldEvaluatorLoader(nint unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		internal unsafe ZcFdFieldEvaluatorLoader* GetUnmanagedObject()
		{
			return null == this ? null : (ZcFdFieldEvaluatorLoader*)this.UnmanagedObject;
		}
	}
}
