/*
 * Steps through a RowsCollection by position, starting before the first element. Each read of
 * Current goes back through the collection's indexer, so every read yields a fresh Row.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    internal class RowsEnumerator : IEnumerator<Row>
    {
        private RowsCollection m_row;
        private int m_i;

        private void ReleaseManaged()
        {
        }

        public RowsEnumerator(RowsCollection col)
        {
            this.m_row = col;
            // -1 means before the first element, so the first MoveNext lands on index 0.
            this.m_i = -1;
        }

        public virtual bool MoveNext()
        {
            this.m_i++;
            // Count is read again on every step, so the end of the loop follows the collection's
            // current count.
            return (this.m_i < this.m_row.Count);
        }

        public virtual void Reset()
        {
            this.m_i = -1;
        }

        object IEnumerator.Current =>
            this.Current;

        /// <summary>
        /// If this is read before the first MoveNext, or after MoveNext returned false, the index
        /// is -1 or Count, and the indexer throws.
        /// </summary>
        public virtual Row Current =>
            this.m_row[this.m_i];

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
