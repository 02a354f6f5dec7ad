/*
 * Presents one row of a block properties table as a collection of cells, one ResultBuffer per
 * column. The cell count follows the table's column count, and a cell can be reached by column
 * index or by column object. Enumeration and CopyTo both walk the cells through CellEnumerator,
 * which reads each cell through the integer indexer.
 */
using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class BlockPropertiesTableRow: ICollection
	{
		private BlockPropertiesTable m_table;
		internal BlockPropertiesTableRow(BlockPropertiesTable table)
		{
			this.m_table = table;
		}
		public virtual void CopyTo(Array array, int index)
		{
			IEnumerator enumerator = this.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ResultBuffer cell = (ResultBuffer)enumerator.Current;
					array.SetValue(cell, index);
					// Cells go into consecutive array slots starting at the given index, so the
					// array needs room for Count items from there.
					index++;
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		public virtual IEnumerator GetEnumerator()
		{
			return new CellEnumerator(this);
		}
		public BlockPropertiesTable Table
		{
			get
			{
				return this.m_table;
			}
			internal set
			{
				this.m_table = value;
			}
		}
		public virtual int Count
		{
			get
			{
				return this.m_table.Columns.Count;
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
		public ResultBuffer this[BlockPropertiesTableColumn column]
		{
			get
			{
				// The column is looked up in its own table's column list, not this row's table; a
				// column missing from that list gives -1.
				int columnIndex = column.Table.Columns.GetIndex(column);
				return this[columnIndex];
			}
			set
			{
				BlockPropertiesTableColumnCollection columns = column.Table.Columns;
				this[columns.GetIndex(column)] = value;
			}
		}
		public ResultBuffer this[int columnIndex]
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		internal int Index
		{
			get
			{
				// This row's position in the table's row list, or -1 when the row is not in it.
				return this.m_table.Rows.GetIndex(this);
			}
		}
		private class CellEnumerator : IEnumerator
		{
			private int m_pos;
			private BlockPropertiesTableRow m_row;
			public CellEnumerator(BlockPropertiesTableRow row)
			{
				this.m_row = row;
				this.m_pos = -1;
			}
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				this.m_pos++;
				return (this.m_pos < this.m_row.Count);
			}
			public virtual void Reset()
			{
				this.m_pos = -1;
			}
			public virtual Object Current
			{
				get
				{
					return this.m_row[this.m_pos];
				}
			}
		}
	}
}
