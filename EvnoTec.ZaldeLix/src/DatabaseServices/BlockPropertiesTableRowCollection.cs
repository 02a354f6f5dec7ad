using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class BlockPropertiesTableRowCollection : ICollection
	{
		private BlockPropertiesTable m_table;
		private List<BlockPropertiesTableRow> m_list;
		/// <summary>
		/// Only the table is stored; the row wrappers are built the first time List is read.
		/// </summary>
		internal BlockPropertiesTableRowCollection(BlockPropertiesTable table)
		{
			this.m_table = table;
		}
		/// <summary>
		/// Insert the new row at a 0 based index location.
		/// </summary>
		public void AddAt(int index)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Add a new row at the end of the collection.
		/// </summary>
		public void AddItem()
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Clear the collection of rows.
		/// </summary>
		public void Clear()
		{
			throw new NotImplementedException();
		}
		public virtual void CopyTo(Array array, int index)
		{
			throw new NotImplementedException();
		}
		public virtual IEnumerator GetEnumerator()
		{
			return this.List.GetEnumerator();
		}
		/// <summary>
		/// Returns the 0 based index for the given row.
		/// If no such object exists in the collection, -1 is returned.
		/// </summary>
		public int GetIndex(BlockPropertiesTableRow row)
		{
			// Matches by reference, so only wrappers taken from this collection are found; any
			// other instance gives -1.
			return List.IndexOf(row);
		}
		/// <summary>
		/// Move the row in the given 0 based integer index to the row in another 0 based integer index.
		/// </summary>
		public void Move(int index, int newIndex)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Move the row represented by the given BlockPropertiesTableRow object to another 0 based integer index.
		/// </summary>
		public void Move(BlockPropertiesTableRow row, int newIndex)
		{
			// row.Index is looked up through the table's Rows collection.
			this.Move(row.Index, newIndex);
		}
		/// <summary>
		/// Remove the row at the 0 based index location.
		/// </summary>
		public void Remove(int index)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Remove the given row from the collection.
		/// </summary>
		public void Remove(BlockPropertiesTableRow row)
		{
			this.Remove(row.Index);
		}
		/// <summary>
		/// Sort using contents of a column.
		/// The function does not affect the value of current selections.
		/// </summary>
		public void Sort(BlockPropertiesTableColumn column, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ascending)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Builds Count wrappers on first access and caches them, so rows added or removed
		/// afterwards are not reflected; every wrapper refers only to the table, not to a row
		/// position.
		/// </summary>
		private List<BlockPropertiesTableRow> List
		{
			get
			{
				if (null != this.m_list)
				{
					return this.m_list;
				}
				this.m_list = new List<BlockPropertiesTableRow>();
				int i = 0;
				if (0 < this.Count)
				{
					do
					{
						BlockPropertiesTableRow row = new BlockPropertiesTableRow(this.m_table);
						this.m_list.Add(row);
						i++;
					} while (i < this.Count);
				}
				return this.m_list;
			}
		}
		/// <summary>
		/// Returns null, so callers cannot lock on SyncRoot.
		/// </summary>
		public virtual Object SyncRoot
		{
			get
			{
				return null;
			}
		}
		public virtual bool IsSynchronized
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Returns the number of rows in the collection.
		/// </summary>
		public virtual int Count
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		public BlockPropertiesTableRow this[int index]
		{
			get
			{
				return this.List[index];
			}
		}
	}

}
