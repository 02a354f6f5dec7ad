using System.Collections;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// An ordered set of database objects (DBObjectEnumerator walks it by index).
    /// </summary>
    public sealed class DBObjectCollection : IEnumerable
    {
        private readonly List<DBObject> m_items = new List<DBObject>();

        public int Count => m_items.Count;

        public DBObject this[int index] => m_items[index];

        public int Add(DBObject value)
        {
            m_items.Add(value);
            return m_items.Count - 1;
        }

        public IEnumerator GetEnumerator() => new DBObjectEnumerator(this);
    }
}
