/*
 * Index-based enumerator over a MlineStyleElementCollection that starts before the first element
 * and reads each element through the collection's indexer.
 */
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class MlineStyleElementCollectionEnumerator : IEnumerator
    {
        private MlineStyleElementCollection m_col;
        private int m_i;

        public MlineStyleElementCollectionEnumerator(MlineStyleElementCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        public bool MoveNext()
        {
            // Count is read again on every step, so removing elements while enumerating shortens
            // the walk. Current is meaningful only after this has returned true.
            m_i++;
            return m_i < m_col.Count;
        }
        public void Reset()
        {
            m_i = -1;
        }

        public MlineStyleElement Current
        {
            get
            {
                return this.m_col[this.m_i];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return m_col[m_i];
            }
        }
    }
}
