using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Members of the table classes (Table.cs, RowsCollection.cs, ColumnsCollection.cs,
    // CellContentsCollection.cs) that their indexers and enumerators call.
    public sealed partial class TableEnumerator
    {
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
    }



}
