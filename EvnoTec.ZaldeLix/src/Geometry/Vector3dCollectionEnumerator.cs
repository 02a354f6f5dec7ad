/*
 * Enumerates a Vector3dCollection by index, starting one place before the first item. MoveNext
 * returns true while the index is below the collection's Count.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.Geometry
{
    public class Vector3dCollectionEnumerator : System.Collections.IEnumerator
    {
        private Vector3dCollection m_col;
        private int m_i;
        protected internal Vector3dCollectionEnumerator(Vector3dCollection collection)
        {
            m_col = collection;
            m_i = -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            int i = m_i;
            i += 1;
            m_i = i;
            return m_i < m_col.Count;
        }

        public virtual void Reset()
        {
            m_i = -1;
        }

        /// <summary>
        /// Past the end, this throws InvalidOperationException. Before the first MoveNext it asks
        /// the collection for index -1, leaving the outcome to the collection's indexer.
        /// </summary>
        public virtual Vector3d Current
        {
            get
            {
                int i = m_i;
                if (i >= m_col.Count)
                {
                    throw new InvalidOperationException();
                }
                return m_col[i];
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
}
