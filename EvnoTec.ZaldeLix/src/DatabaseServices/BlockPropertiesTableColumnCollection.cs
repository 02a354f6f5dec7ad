using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class BlockPropertiesTableColumnCollection : ICollection
	{
		private BlockPropertiesTable m_table;
		private List<BlockPropertiesTableColumn> m_list;
		/// <summary>
		/// Only the table is stored; the column wrappers are built the first time List is read.
		/// </summary>
		internal BlockPropertiesTableColumnCollection(BlockPropertiesTable table)
		{
			this.m_table = table;
		}
		/// <summary>
		/// Insert a new column at a given 0 based index.
		/// </summary>
		public void AddAt(ObjectId id, string parameterName, int index)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Add a new column at the end of the collection.
		/// </summary>
		public void AddItem(ObjectId id, string parameterName)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Clear the collection of columns.
		/// </summary>
		public void Clear()
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// A flag indicating whether or not the collection contains a column with the given name and ID.
		/// This function supports only parameters.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool ContainsColumn(ObjectId id, string parameterName)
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
		/// Returns the 0 based index for the given column.
		/// If no such object exists in the collection, -1 is returned.
		/// </summary>
		public int GetIndex(BlockPropertiesTableColumn column)
		{
			// Matches by reference; a column that came from another collection gives -1.
			return List.IndexOf(column);
		}
		/// <summary>
		/// Move the column in the given 0 based integer index to the column in another 0 based integer index.
		/// </summary>
		public void Move(int index, int newIndex)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Move the column represented by the given BlockPropertiesTableColumn object to another 0 based integer index.
		/// </summary>
		public void Move(BlockPropertiesTableColumn column, int newIndex)
		{
			this.Move(column.Index, newIndex);
		}
		/// <summary>
		/// Remove the column at a given 0 based index.
		/// </summary>
		public void Remove(int index)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Remove the given column from the collection.
		/// </summary>
		public void Remove(BlockPropertiesTableColumn column)
		{
			this.Remove(column.Index);
		}
		/// <summary>
		/// Builds Count wrappers on first access and caches them, so columns added or removed
		/// afterwards are not reflected.
		/// </summary>
		private List<BlockPropertiesTableColumn> List
		{
			get
			{
				if (null != this.m_list)
				{
					return this.m_list;
				}
				this.m_list = new List<BlockPropertiesTableColumn>();
				int i = 0;
				if (0 < this.Count)
				{
					do
					{
						BlockPropertiesTableColumn column = new BlockPropertiesTableColumn(this.m_table);
						this.m_list.Add(column);
						i++;
					} while (i < this.Count);
				}
				return this.m_list;
			}
		}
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
		public virtual int Count
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		public BlockPropertiesTableColumn this[int index]
		{
			get
			{
				return this.List[index];
			}
		}
	}
}
