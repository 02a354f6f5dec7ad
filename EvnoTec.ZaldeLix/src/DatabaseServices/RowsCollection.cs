/*
 * Exposes a table's rows as an enumerable sequence. The enumerator walks positions by index and
 * calls back into the indexer, which creates a new Row for the table and index on every access.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    public sealed partial class RowsCollection : IEnumerable<Row>
    {
        private Table m_table;

        internal RowsCollection(Table table)
        {
            this.m_table = table;
        }

        public IEnumerator<Row> GetEnumerator() =>
            new RowsEnumerator(this);

        internal IEnumerator IEnumerableGetEnumerator() =>
            this.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            this.IEnumerableGetEnumerator();

        public Row this[int index]
        {
            get
            {
                // Valid indexes run from 0 to Count - 1. With a Count of 2, index 2 throws
                // ArgumentOutOfRangeException.
                if ((index >= 0) && (index < this.Count))
                {
                    return new Row(this.m_table, index);
                }
                throw new ArgumentOutOfRangeException();
            }
        }
    }
}
