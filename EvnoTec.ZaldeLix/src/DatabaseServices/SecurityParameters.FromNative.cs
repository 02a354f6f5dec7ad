using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class SecurityParameters
    {
        /// <summary>
        /// A copy of the native security parameters.
        /// </summary>
        internal unsafe SecurityParameters(SecurityParams* pParams)
        {
            // Every field is copied, strings included, so nothing here points into the native
            // parameters afterwards. The flags and the algorithm id become enums from their raw
            // numbers.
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
