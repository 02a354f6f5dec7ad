/*
 * Steps through a ColumnsCollection by position, starting before the first element. Each read of
 * Current goes back through the collection's indexer, so every read produces a fresh Column, and
 * an out-of-range position throws.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    internal class ColumnsEnumerator : IEnumerator<Column>
    {
        private ColumnsCollection m_col;
        private int m_i;

        private void ReleaseManaged()
        {
        }

        public ColumnsEnumerator(ColumnsCollection col)
        {
            this.m_col = col;
            // -1 means before the first element, so the first MoveNext lands on index 0.
            this.m_i = -1;
        }

        public virtual bool MoveNext()
        {
            this.m_i++;
            // Count is read again on every step, so the end of the loop follows the collection's
            // current count.
            return (this.m_i < this.m_col.Count);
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
        public virtual Column Current =>
            this.m_col[this.m_i];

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
