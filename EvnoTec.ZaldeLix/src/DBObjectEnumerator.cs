/*
 * Enumerates a DBObjectCollection by position: m_i starts at -1, MoveNext advances it and compares
 * it with the live Count, and Current returns the element at m_i.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;

#pragma warning disable 1591

internal class DBObjectEnumerator : IEnumerator
{
	private DBObjectCollection m_col;
	private int m_i;

	public DBObjectEnumerator(DBObjectCollection col)
	{
		m_col = col;
		m_i = -1;
	}

	#region IEnumerator Members

	public virtual System.Object Current
	{
		get
		{
			// Throws before the first MoveNext, when m_i is -1, and again once m_i has reached
			// Count.
			if (m_i >= 0)
			{
				int nIndex = m_i;
				if (nIndex < m_col.Count)
					return m_col[nIndex];
			}

			throw new InvalidOperationException();
		}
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

	#endregion
}

#pragma warning restore 1591
