using System;

internal partial class MPolygonCrossingEnumerator
{
	public virtual object Current
	{
		get
		{
			if (m_i < 0 || m_i >= m_col.Count)
				throw new InvalidOperationException();
			return m_col[m_i];
		}
	}
}
