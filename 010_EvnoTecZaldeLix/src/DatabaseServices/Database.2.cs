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

    public partial class Graph
    {
        /// <summary>
        /// Wraps a native graph: an xref graph as XrefGraph, any other as Graph.
        /// </summary>
        internal static unsafe Graph Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            if (Module1.GraphIsXrefGraph((ZcDbGraph*)unmanagedPointer.ToPointer()))
            {
                return new XrefGraph(unmanagedPointer, autoDelete);
            }
            return new Graph(unmanagedPointer, autoDelete);
        }
    }

    public sealed partial class SecurityParameters
    {
        /// <summary>
        /// A copy of the native security parameters.
        /// </summary>
        internal unsafe SecurityParameters(SecurityParams* pParams)
        {
            this.m_actions = (SecurityActions)pParams->ulFlags;
            this.m_password = new string(pParams->wszPassword);
            this.m_providerType = pParams->ulProvType;
            this.m_providerName = new string(pParams->wszProvName);
            this.m_algorithm = (SecurityAlgorithm)pParams->ulAlgId;
            this.m_keyLength = pParams->ulKeyLength;
            this.m_subject = new string(pParams->wszCertSubject);
            this.m_issuer = new string(pParams->wszCertIssuer);
            this.m_serialNumber = new string(pParams->wszCertSerialNum);
            this.m_comment = new string(pParams->wszComment);
            this.m_timeServer = new string(pParams->wszTimeServer);
        }
    }
}
