/*
 * Implements FieldEvaluatorLoader with two lookups that always return null, so no evaluator is
 * supplied by id or for a field. FindEvaluator also leaves pszEvalId unchanged.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    internal partial class FieldEvaluatorLoaderImp
        : FieldEvaluatorLoader
    {
        public override FieldEvaluator GetEvaluator(String pszEvalId)
        {
            return null;
        }
        public override FieldEvaluator FindEvaluator(Field pField, ref String pszEvalId)
        {
            return null;
        }
    }
}
