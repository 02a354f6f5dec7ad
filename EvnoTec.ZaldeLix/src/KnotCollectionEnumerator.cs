/*
 * Steps through a KnotCollection by position. The cursor starts at -1, so the first MoveNext moves
 * to index 0, and it returns false at once when the collection is empty.
 */
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.Geometry;

#pragma warning disable 1591

internal class KnotCollectionEnumerator: IEnumerator
{
	private KnotCollection m_col;
	private int m_i;

	protected internal KnotCollectionEnumerator (KnotCollection collection)
	{
		m_col = collection;
		m_i = -1;
	}

	public virtual bool MoveNext()
	{
		m_i++;
		return m_i < m_col.Count;
	}

	public virtual void Reset()
	{
		m_i = -1;
	}
}

#pragma warning restore 1591
