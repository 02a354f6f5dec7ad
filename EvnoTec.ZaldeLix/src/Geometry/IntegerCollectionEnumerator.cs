/*
 * Enumerates an IntegerCollection by index, exposing each element as a typed int and, for the
 * non-generic interface, as a boxed object.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public sealed class IntegerCollectionEnumerator : IEnumerator
    {
        private IntegerCollection m_col;
        private int m_i;

        /// <summary>
        /// The cursor starts at -1, so the first MoveNext moves it to index 0.
        /// </summary>
        public IntegerCollectionEnumerator(IntegerCollection col)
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

        public int Current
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
                return this.m_col[this.m_i];
            }
        }
    }
}
