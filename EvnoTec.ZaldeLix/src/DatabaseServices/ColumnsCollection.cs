/*
 * Exposes a table's columns as an enumerable sequence. The enumerator walks positions by index and
 * calls back into the indexer, which creates a new Column for the table and index on every access.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public sealed partial class ColumnsCollection : IEnumerable<Column>
    {
        private Table m_table;

        internal ColumnsCollection(Table table)
        {
            this.m_table = table;
        }

        public IEnumerator<Column> GetEnumerator() =>
            new ColumnsEnumerator(this);

        internal IEnumerator IEnumerableGetEnumerator() =>
            this.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            this.IEnumerableGetEnumerator();

        public Column this[int index]
        {
            get
            {
                // Valid indexes run from 0 to Count - 1. With a Count of 3, index 3 or -1 throws
                // ArgumentOutOfRangeException.
                if ((index >= 0) && (index < this.Count))
                {
                    return new Column(this.m_table, index);
                }
                throw new ArgumentOutOfRangeException();
            }
        }
    }
}
