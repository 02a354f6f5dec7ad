using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class CellContentsCollection
    {
        /// <summary>
        /// Counted by the native table for the cell at this cell's top row and left column.
        /// </summary>
        public unsafe int Count => Module1.TableNumContents(m_cell.m_table.GetUnmanagedObject(), m_cell.mnTopRow, m_cell.mnLeftColumn);
    }
}
