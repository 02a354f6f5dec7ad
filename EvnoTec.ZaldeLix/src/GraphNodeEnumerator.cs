/*
 * Walks a GraphNodeCollection by position. Count is read again on every MoveNext, so the bound
 * follows the collection's current size, and calls after the end keep advancing m_i and keep
 * returning false.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

#pragma warning disable 1591

internal class GraphNodeEnumerator : IEnumerator
{
    private GraphNodeCollection m_col;
    private int m_i;

    public GraphNodeEnumerator(GraphNodeCollection col)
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
