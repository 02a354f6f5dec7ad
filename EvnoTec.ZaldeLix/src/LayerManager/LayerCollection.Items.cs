using System;
using System.Collections;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.LayerManager
{
	// The count and the ids of LayerCollection (LayerCollection.cs), read from the native array as
	// CopyTo reads them: the ids start at the address in the first 8 bytes, the count follows it.
	public sealed partial class LayerCollection
	{
		public unsafe int Count => *(int*)((byte*)m_coll + 8);

		public unsafe ObjectId this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}
				return new ObjectId((ZcDbObjectId*)(index * 8 + *(long*)m_coll));
			}
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}
	}
}
