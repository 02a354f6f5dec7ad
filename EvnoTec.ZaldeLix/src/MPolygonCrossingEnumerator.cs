/*
 * Walks an MPolygonCrossingCollection by index: a Count of 2 gives true, true, then false. Reset
 * puts the cursor back to -1 so the walk can start again.
 */
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

#pragma warning disable 1591

internal partial class MPolygonCrossingEnumerator: IEnumerator
{
    private MPolygonCrossingCollection m_col;
	private int m_i;

    public MPolygonCrossingEnumerator(MPolygonCrossingCollection col)
	{
		m_col = col;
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
