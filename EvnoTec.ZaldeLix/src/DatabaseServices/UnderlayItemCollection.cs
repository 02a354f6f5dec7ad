/*
 * Presents the items of one UnderlayFile as a non-generic ICollection. Enumeration and copying
 * both go through Count and the indexer, and the collection reports itself as unsynchronized with
 * a null SyncRoot.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class UnderlayItemCollection : ICollection
	{
		private UnderlayFile m_UnderlayFile;

		bool ICollection.IsSynchronized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		object ICollection.SyncRoot => null;

		internal UnderlayItemCollection(UnderlayFile file)
		{
			m_UnderlayFile = file;
		}

		public void CopyTo(UnderlayItem[] arr, int index)
		{
			((ICollection)this).CopyTo((Array)arr, index);
		}

		public IEnumerator GetEnumerator()
		{
			return (IEnumerator)new UnderlayItemEnumerator(this);
		}

		void ICollection.CopyTo(Array array, int index)
		{
			int count = Count;
			int num = 0;
			if (0 < count)
			{
				do
				{
					// Items go to consecutive slots starting at index, so three items with index 2
					// fill slots 2, 3 and 4.
					array.SetValue((object)this[num], index++);
				}
				while (++num < count);
			}
		}
	}
}
