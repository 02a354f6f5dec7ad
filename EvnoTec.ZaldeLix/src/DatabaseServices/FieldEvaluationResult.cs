/*
 * Read-only pair of found and evaluated counts; its internal fields can be set only from within
 * the assembly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public struct FieldEvaluationResult
    {
        internal int m_numFound;

        internal int m_numEvaluated;


		public int Found
		{
			get { return this.m_numFound; }
		}

		public int Evaluated
		{
			get { return m_numEvaluated; }
		}
	}
}
