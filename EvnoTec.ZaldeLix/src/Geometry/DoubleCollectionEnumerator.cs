/*
 * Enumerates a DoubleCollection by index, exposing each element as a typed double and, for the
 * non-generic interface, as a boxed object.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public class DoubleCollectionEnumerator : IEnumerator
    {
        private DoubleCollection m_col;
        private int m_i;

        internal DoubleCollectionEnumerator(DoubleCollection col)
        {
            this.m_col = col;
            this.m_i = -1;
        }

        public bool MoveNext()
        {
            this.m_i++;
            return (this.m_i < this.m_col.Count);
        }

        public void Reset()
        {
            this.m_i = -1;
        }

        public double Current
        {
            get
            {
                // The value is fetched through the collection indexer on each read, so it shows
                // the element at that index now, not when MoveNext ran.
                return this.m_col[this.m_i];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return this.m_col[this.m_i];
            }
        }
    }
}
