using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The list members of DataCellCollection (DataCellCollection.cs) over its native array of data
	// cells, laid out as DataCellCollectionEnumerator reads it: the cells start at the address in the
	// first 8 bytes, 16 bytes each, and the count follows that address. Items are copies.
	public sealed partial class DataCellCollection
	{
		public unsafe int Count => *(int*)((byte*)GetUnmanagedObject() + 8);

		public unsafe DataCell this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}
				return DataCell.CopyFromUnmanagedObject(new IntPtr((index * 16L) + *(long*)GetUnmanagedObject()));
			}
			set
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}
				Module1.DataCellArraySetAt(GetUnmanagedObject(), index, value.GetUnmanagedObject());
			}
		}

		public unsafe int Add(DataCell value)
		{
			Module1.DataCellArrayAppend(GetUnmanagedObject(), value.GetUnmanagedObject());
			return Count - 1;
		}

		public unsafe void Insert(int index, DataCell value)
		{
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException(nameof(index));
			}
			Module1.DataCellArrayInsertAt(GetUnmanagedObject(), index, value.GetUnmanagedObject());
		}

		/// <summary>
		/// The first cell equal to value (compared by the native cells), or -1.
		/// </summary>
		public unsafe int IndexOf(DataCell value)
		{
			for (int i = 0; i < Count; i++)
			{
				if (Module1.DataCellEquals((ZcDbDataCell*)((i * 16L) + *(long*)GetUnmanagedObject()), value.GetUnmanagedObject()))
				{
					return i;
				}
			}
			return -1;
		}

		public void Remove(DataCell value)
		{
			int index = IndexOf(value);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}

		public unsafe void RemoveAt(int index)
		{
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException(nameof(index));
			}
			Module1.DataCellArrayRemoveAt(GetUnmanagedObject(), index);
		}

		public unsafe void Clear()
		{
			Module1.DataCellArraySetLogicalLength(GetUnmanagedObject(), 0);
		}

		public IEnumerator GetEnumerator() => new DataCellCollectionEnumerator(this);

		private void ICollectionCopyTo(DataCell[] arr, int index)
		{
			((ICollection)this).CopyTo(arr, index);
		}
	}

}
