/*
 * Read-only pair of a variable string and a constant string; the internal constructor takes the
 * variable first and the constant second.
 */
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.LayerManager
{
	[Wrapper("ZcLyRelExpr")]
	public sealed class RelationalExpression
	{
		private string m_constant;

		private string m_variable;

		public string Constant => m_constant;

		public string Variable => m_variable;

		internal RelationalExpression(string var, string con)
		{
			m_variable = var;
			m_constant = con;
		}
	}
}
