/*
 * Walks an index over a Curve3dCollection for IEnumerator, keeping just the collection and a
 * cursor that starts one place before the first element.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal partial class Curve3dCollectionEnumerator : IEnumerator
    {
        private Curve3dCollection m_col;
        private int m_i;

        protected internal Curve3dCollectionEnumerator(Curve3dCollection collection)
        {
            this.m_col = collection;
            this.m_i = -1;
        }

        public virtual bool MoveNext()
        {
            this.m_i++;
            // Count is read on each call, so for an empty collection the first call already
            // returns false.
            return (this.m_i < this.m_col.Count);
        }

        public virtual void Reset()
        {
            this.m_i = -1;
        }
    }
}
