using System;

namespace EvnoTec.ZaldeLix.Geometry
{
	internal sealed partial class IntCollectionEnumerator
	{
		public object Current
		{
			get
			{
				// Outside 0..Count-1 the enumerator is before the first item or past the last, so
				// there is no current item.
				if (m_i < 0 || m_i >= m_col.Count)
					throw new InvalidOperationException();
				return m_col[m_i];
			}
		}
	}
}
