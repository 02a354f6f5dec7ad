using System;

namespace ZalvaVia.SyncTask
{
    /// <summary>
    /// Pairs a sync task with the buffer its data is copied through. Task may be replaced after
    /// construction.
    /// </summary>
    public class ParamObject : IDisposable
    {
        private ISyncTask m_task;
        private byte[] m_cache;

        public ParamObject(ISyncTask task, byte[] cache)
        {
            m_task = task;
            m_cache = cache;
        }

        /// <summary>
        /// we can alter the task, when the task is duplicated as what has been processed
        /// </summary>
        public ISyncTask Task { get { return m_task; } set { m_task = value; } }
        public byte[] Cache { get { return m_cache; } }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only clears the two references; nothing else is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_task = null;
                m_cache = null;
            }
        }

        #endregion

    }
}
