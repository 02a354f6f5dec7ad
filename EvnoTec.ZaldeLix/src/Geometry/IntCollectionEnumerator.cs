/*
 * Steps through an IntegerCollection by index. m_i starts at -1, and MoveNext increments it before
 * comparing with Count, so an empty collection returns false on the first call; Reset rewinds to
 * the start.
 */
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.Geometry
{
    #pragma warning disable 1591

	internal sealed partial class IntCollectionEnumerator : IEnumerator
	{
		private IntegerCollection m_col;
		private int m_i;

		protected internal IntCollectionEnumerator(IntegerCollection collection)
		{
			m_col = collection;
			m_i = -1;
		}

		public bool MoveNext()
		{
			m_i++;
			return m_i < m_col.Count;
		}

		public void Reset()
		{
			m_i = -1;
		}
	}

    #pragma warning restore 1591
}
