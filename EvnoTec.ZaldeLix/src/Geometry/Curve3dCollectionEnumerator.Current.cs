using System;

namespace EvnoTec.ZaldeLix.Geometry
{
    internal partial class Curve3dCollectionEnumerator
    {
        public virtual object Current
        {
            get
            {
                // Outside 0..Count-1 the enumerator is before the first item or past the last, so
                // there is no current item.
                if (this.m_i < 0 || this.m_i >= this.m_col.Count)
                    throw new InvalidOperationException();
                return this.m_col[this.m_i];
            }
        }
    }
}
