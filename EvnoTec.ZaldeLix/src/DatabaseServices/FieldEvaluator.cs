/*
 * Abstract evaluator contract. A subclass supplies an id, initialises a Field, compiles and
 * evaluates it against a Database by writing into a FieldResult, and formats it for display.
 */
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("OdFdFieldEvaluator")]
	public abstract class FieldEvaluator : RXObject
	{
		public abstract string EvaluatorId(Field pField);

		public abstract string EvaluatorId();

		public abstract void Initialize(Field pField);

		public abstract void Compile(Field pField, Database pDb, FieldResult result);

		public abstract void Evaluate(Field pField, int nContext, Database pDb, FieldResult pResult);

		public abstract string Format(Field pField);

		internal unsafe ZcFdFieldEvaluator* GetUnmanagedObject()
		{
			return null == this ? null : (ZcFdFieldEvaluator*)this.UnmanagedObject;
		}
	}
}
