using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.LayerManager
{
	[Wrapper("ZcArray<ZcDbObjectId>")]
	public sealed partial class LayerCollection : ICollection
	{
		private unsafe ZcArray<ZcDbObjectId>* m_coll;

		private LayerGroup m_pLyGroup;

		/// <summary>
		/// Returns the raw pointer; the collection does not own it.
		/// </summary>
		internal unsafe ZcArray<ZcDbObjectId>* GetUnmanagedObject()
		{
			return m_coll;
		}

		internal unsafe LayerCollection(IntPtr pCol, LayerGroup group)
		{
			m_coll = (ZcArray<ZcDbObjectId>*)pCol.ToPointer();
			// Holding the group reference keeps the owning wrapper reachable while this collection
			// lives.
			m_pLyGroup = group;
		}

		/// <summary>
		/// No bounds check: if arr is too short from index onward, SetValue throws partway and
		/// leaves arr partly filled.
		/// </summary>
		void ICollection.CopyTo(Array arr, int index)
		{
			int num = 0;
			int count = Count;
			if (0 < count)
			{
				do
				{
					ObjectId value = this[num];
					arr.SetValue(value, index);
					num++;
					index++;
				}
				while (num < count);
			}
		}

		bool ICollection.IsSynchronized => false;

		/// <summary>
		/// Null, so callers cannot lock on it.
		/// </summary>
		object ICollection.SyncRoot => null;

		public unsafe void CopyTo(ObjectId[] array, int index)
		{
			int num = 0;
			int count = Count;
			// Stops at the end of array, so extra items are dropped without an error; a negative
			// index is not checked.
			if (0 < count && index < array.Length)
			{
				do
				{
					// Reads the first 8 bytes of the array header as the base of the ids and reads
					// the id in slot num, 8 bytes each; for num 2 the slot is base + 16.
					ObjectId value = new ObjectId((ZcDbObjectId*)(num * 8 + *(long*)m_coll));
					array[num + index] = value;
					num++;
				}
				while (num < count && num + index < array.Length);
			}
		}
	}
}
