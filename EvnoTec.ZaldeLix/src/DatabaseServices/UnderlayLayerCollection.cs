/*
 * Exposes the layers of one UnderlayReference as a non-generic ICollection and rejects a null
 * reference at construction. Enumeration and CopyTo walk the indices from 0 to Count - 1 through
 * the indexer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class UnderlayLayerCollection : ICollection
	{
		private UnderlayReference m_pRef;

		bool ICollection.IsSynchronized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		object ICollection.SyncRoot => null;

		internal UnderlayLayerCollection(UnderlayReference pRef)
		{
			m_pRef = pRef;
			if ((DisposableWrapper)(object)pRef == (DisposableWrapper)null)
			{
				throw new ArgumentNullException();
			}
		}

		public void CopyTo(UnderlayLayer[] arr, int index)
		{
			((ICollection)this).CopyTo((Array)arr, index);
		}

		public IEnumerator GetEnumerator()
		{
			return (IEnumerator)new UnderlayLayerEnumerator(this);
		}

		void ICollection.CopyTo(Array arr, int index)
		{
			int count = Count;
			int num = 0;
			if (0 < count)
			{
				do
				{
					// If the array's element type cannot hold an UnderlayLayer, or too few slots
					// follow index, Array.SetValue throws partway through, leaving earlier slots
					// already written.
					arr.SetValue((object)this[num], index++);
				}
				while (++num < count);
			}
		}
	}
}
