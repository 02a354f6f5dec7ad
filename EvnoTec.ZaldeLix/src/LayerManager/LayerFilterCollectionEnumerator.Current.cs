using System;

namespace EvnoTec.ZaldeLix.LayerManager;

internal sealed partial class LayerFilterCollectionEnumerator
{
    public object Current
    {
        get
        {
            if (m_i < 0 || m_i >= m_col.Count)
            {
                throw new InvalidOperationException();
            }
            return m_col[m_i];
        }
    }
}
