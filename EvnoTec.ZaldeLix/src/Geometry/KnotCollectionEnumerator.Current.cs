using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The current item of the knot and 2d curve enumerators (KnotCollectionEnumerator.cs,
    // Curve2dCollectionEnumerator.cs); reading it off the collection's range throws.
    internal partial class KnotCollectionEnumerator
    {
        public virtual object Current
        {
            get
            {
                if (this.m_i < 0 || this.m_i >= this.m_col.Count)
                    throw new InvalidOperationException();
                return this.m_col[this.m_i];
            }
        }
    }

}
