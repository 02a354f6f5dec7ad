/*
 * Walks an index over a KnotCollection for IEnumerator, keeping just the collection and a cursor
 * that starts one place before the first element.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal partial class KnotCollectionEnumerator : IEnumerator
    {
        private KnotCollection m_col;
        private int m_i;

        public KnotCollectionEnumerator(KnotCollection collection)
        {
            this.m_col = collection;
            this.m_i = -1;
        }

        public virtual bool MoveNext()
        {
            this.m_i++;
            // With Count 3, calls return true three times, then false.
            return (this.m_i < this.m_col.Count);
        }

        public virtual void Reset()
        {
            this.m_i = -1;
        }
    }
}
