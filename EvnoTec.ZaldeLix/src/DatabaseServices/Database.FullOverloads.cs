using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Members of Database (Database.cs) that its shorter overloads and properties call.
    public sealed unsafe partial class Database
    {
        /// <summary>
        /// Evaluates the fields of the drawing for the given context; evaluatorId limits it to one
        /// evaluator (null for all).
        /// </summary>
        public FieldEvaluationResult EvaluateFields(FieldEvaluationContext context, string evaluatorId)
        {
            FieldEvaluationResult result = new FieldEvaluationResult();
            fixed (char* pEvaluatorId = evaluatorId)
            {
                Interop.Check((int)Module1.DatabaseEvaluateFields(GetUnmanagedObject(), (int)context, pEvaluatorId, &result.m_numFound, &result.m_numEvaluated));
            }
            return result;
        }

        public void SaveAs(string fileName, SaveType saveType, DwgVersion version, [MarshalAs(UnmanagedType.U1)] bool saveThumbnailImage, int dxfPrecision)
        {
            fixed (char* pFileName = fileName)
            {
                Interop.Check((int)Module1.DatabaseSaveAs(GetUnmanagedObject(), pFileName, (int)saveType, (int)version, saveThumbnailImage, dxfPrecision));
            }
        }
    }


}
