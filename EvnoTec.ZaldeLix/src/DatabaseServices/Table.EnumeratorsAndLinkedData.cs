using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Members of the table classes (Table.cs, RowsCollection.cs, ColumnsCollection.cs,
    // CellContentsCollection.cs) that their indexers and enumerators call.
    public partial class TableEnumerator
    {
        /// <summary>
        /// For enumerators that walk by index of their own (LinkedTableEnumerator): no native iterator.
        /// </summary>
        protected TableEnumerator()
        {
        }

        /// <summary>
        /// The cell at the iterator's position.
        /// </summary>
        public unsafe Cell Current
        {
            get
            {
                int row = 0, column = 0;
                Module1.TableIteratorGetCell(GetUnmanagedObject(), &row, &column);
                return new Cell(m_table, row, column);
            }
        }
    }

    public partial class Table
    {
        private protected virtual IEnumerator IEnumerable_GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class LinkedTableData
    {
        /// <summary>
        /// A new empty native table data object of its own.
        /// </summary>
        public unsafe LinkedTableData() : base((IntPtr)Module1.LinkedTableDataNew(), true)
        {
        }

        public unsafe int NumberOfRows
        {
            get { return Module1.LinkedTableDataNumRows(GetUnmanagedObject()); }
        }

        public unsafe int NumberOfColumns
        {
            get { return Module1.LinkedTableDataNumColumns(GetUnmanagedObject()); }
        }

        public unsafe CellStates GetCellState(int row, int column)
        {
            return (CellStates)Module1.LinkedTableDataCellState(GetUnmanagedObject(), row, column);
        }
    }



}
