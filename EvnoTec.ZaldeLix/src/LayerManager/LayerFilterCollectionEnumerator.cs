/*
 * Index-based enumerator over a LayerFilterCollection. The position starts at -1, so the first
 * MoveNext lands on index 0.
 */
using System.Collections;

namespace EvnoTec.ZaldeLix.LayerManager;

internal sealed partial class LayerFilterCollectionEnumerator : IEnumerator
{
    public LayerFilterCollectionEnumerator(LayerFilterCollection col)
    {
        m_col = col;
        m_i = -1;
    }

    public bool MoveNext()
    {
        // Pre-increments before comparing with Count, so an empty collection returns false on the
        // first call.
        return ++m_i < m_col.Count;
    }

    public void Reset()
    {
        m_i = -1;
    }

    private LayerFilterCollection m_col;

    private int m_i;
}
