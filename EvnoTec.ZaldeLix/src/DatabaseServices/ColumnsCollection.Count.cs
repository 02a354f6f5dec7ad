using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class ColumnsCollection
    {
        /// <summary>
        /// Asked of the native table on every read, so it follows added or removed columns.
        /// </summary>
        public unsafe int Count => Module1.TableNumColumns(m_table.GetUnmanagedObject());
    }
}
