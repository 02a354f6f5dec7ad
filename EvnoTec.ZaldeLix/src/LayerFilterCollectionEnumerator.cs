/*
 * Walks a LayerFilterCollection by index, with m_i at -1 before the first MoveNext. Each MoveNext
 * increments the index and tests it against Count, and Reset rewinds.
 */
using System.Collections.Generic;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.LayerManager;

internal class LayerFilterCollectionEnumerator : IEnumerator
{
	private LayerFilterCollection m_col;
	private int m_i;

	public LayerFilterCollectionEnumerator(LayerFilterCollection col)
	{
        m_col = col;
		m_i = -1;
	}

	#region IEnumerator Members

	public virtual bool MoveNext()
	{
        m_i ++;
		return m_i < m_col.Count;
	}

	public virtual void Reset()
	{
		m_i = -1;
	}
	#endregion
}
