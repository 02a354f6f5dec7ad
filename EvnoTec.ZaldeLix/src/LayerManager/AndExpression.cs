/*
 * Holds an array of relational expressions; the getter returns the same array instance the
 * constructor received, so any later change to it shows here.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.LayerManager
{
    [Wrapper("ZcLyAndExpr")]
    public sealed class AndExpression
    {
        private RelationalExpression[] m_relExprs;

        internal AndExpression(RelationalExpression[] andExArr)
        {
            this.m_relExprs = andExArr;
        }

        public RelationalExpression[] GetRelationalExpressions()
        {
            return this.m_relExprs;
        }
    }
}
