/*
 * Event data for a completed proxy resurrection, pairing the affected object ids with an
 * application name. Both are set once by the internal constructor and exposed read-only.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    public sealed class ProxyResurrectionCompletedEventArgs : EventArgs
    {
        private string m_applicationname;
        private ObjectIdCollection m_ids;

        internal ProxyResurrectionCompletedEventArgs(ObjectIdCollection ids, string applicationname)
        {
            this.m_ids = ids;
            this.m_applicationname = applicationname;
        }
        public string ApplicationName =>
            this.m_applicationname;

        public ObjectIdCollection Ids =>
            this.m_ids;
    }
}
