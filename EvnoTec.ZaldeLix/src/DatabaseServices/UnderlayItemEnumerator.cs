/*
 * Index-based enumerator over UnderlayItemCollection that starts before the first item at -1 and
 * reads Count again on every MoveNext and Current call, so it follows the collection's current
 * size.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal class UnderlayItemEnumerator : IEnumerator
	{
		private UnderlayItemCollection m_col;

		private int m_i;

		public virtual object Current
		{
			get
			{
				if (m_i >= 0)
				{
					int num = m_i;
					if (num < m_col.Count)
					{
						return m_col[num];
					}
				}
				// Reached before the first MoveNext, after Reset, or once the index has passed
				// Count.
				throw new InvalidOperationException();
			}
		}

		public UnderlayItemEnumerator(UnderlayItemCollection col)
		{
			m_col = col;
			m_i = -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			m_i = checked(m_i + 1);
			return (byte)((m_i < m_col.Count) ? 1u : 0u) != 0;
		}

		public virtual void Reset()
		{
			m_i = -1;
		}
	}
}
