using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class RowsCollection
    {
        /// <summary>
        /// The row count is read from the native table on every access.
        /// </summary>
        public unsafe int Count => Module1.TableNumRows(m_table.GetUnmanagedObject());
    }
}
