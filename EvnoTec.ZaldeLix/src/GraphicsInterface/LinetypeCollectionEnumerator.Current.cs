using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal partial class LinetypeCollectionEnumerator
    {
        public virtual object Current
        {
            get
            {
                // Throws whenever m_i is out of range, checked against the collection's current
                // Count.
                if (m_i < 0 || m_i >= m_col.Count)
                    throw new InvalidOperationException();
                return m_col[m_i];
            }
        }
    }
}
