/*
 * Walks a GraphNodeCollection by index, reading Count at every step so it follows the collection's
 * current size.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal partial class GraphNodeEnumerator : IEnumerator
	{
		private int m_i;

		public GraphNodeEnumerator(GraphNodeCollection col)
		{
			this.m_col = col;
			this.m_i = -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			// Incrementing before the test moves the first call from -1 to index 0. With Count 2,
			// the calls return true, true, then false.
			this.m_i++;
			return this.m_i < this.m_col.Count;
		}

		public virtual void Reset()
		{
			this.m_i = -1;
		}

		public virtual object Current
		{
			get
			{
				if (this.m_i >= 0)
				{
					int i = this.m_i;
					if (i < this.m_col.Count)
					{
						return this.m_col[i];
					}
				}
				throw new InvalidOperationException();
			}
		}
	}
}
