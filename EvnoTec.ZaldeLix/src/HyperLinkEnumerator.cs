/*
 * Walks a HyperLinkCollection by index: m_i starts at -1, MoveNext increments it and then tests it
 * against the current Count, and Reset returns the cursor to before the first element.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

#pragma warning disable 1591

internal class HyperLinkEnumerator : IEnumerator
{
    private HyperLinkCollection m_col;
    private int m_i;

    public HyperLinkEnumerator(HyperLinkCollection col)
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
