/*
 * Walks an index over a Curve2dCollection for IEnumerator, keeping just the collection and a
 * cursor that starts one place before the first element.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal partial class Curve2dCollectionEnumerator : IEnumerator
    {
        private Curve2dCollection m_col;
        private int m_i;

        protected internal Curve2dCollectionEnumerator(Curve2dCollection collection)
        {
            this.m_col = collection;
            this.m_i = -1;
        }

        public virtual bool MoveNext()
        {
            this.m_i++;
            // Count is read on each call, so with Count 2 the calls return true, true, then false.
            return (this.m_i < this.m_col.Count);
        }

        public virtual void Reset()
        {
            this.m_i = -1;
        }
    }
}
