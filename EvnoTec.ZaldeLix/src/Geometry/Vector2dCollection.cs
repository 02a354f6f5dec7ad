/*
 * Provides a growable list of Vector2d values, backed by a managed array and a separate count,
 * with its own enumerator. Live items occupy m_imp[0..m_count-1]; slots past m_count are spare
 * capacity and keep old values after Clear or RemoveAt. Add, AddRange and Insert enlarge the array
 * through Grow, which at least doubles the capacity. Capacity, TrimToSize and SetCapacity replace
 * the array with a copy of the live items. The internal constructor and SetInternalArray take a
 * caller's array as storage without copying it.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Colors;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.Geometry
{
    /// <summary>
    /// The index starts at -1. Past the end, Current throws InvalidOperationException; before the
    /// first MoveNext it asks the collection for index -1, which the indexer rejects with
    /// ArgumentOutOfRangeException.
    /// </summary>
    public class Vector2dCollectionEnumerator : System.Collections.IEnumerator
    {
        private Vector2dCollection m_col;
        private int m_i;
        protected internal Vector2dCollectionEnumerator(Vector2dCollection collection)
        {
            m_col = collection;
            m_i = -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            int i = m_i;
            i += 1;
            m_i = i;
            return m_i < m_col.Count;
        }

        public virtual void Reset()
        {
            m_i = -1;
        }

        public virtual Vector2d Current
        {
            get
            {
                int i = m_i;
                if (i >= m_col.Count)
                {
                    throw new InvalidOperationException();
                }
                return m_col[i];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
    [Wrapper("ZcGeVector2dArray")]
    public sealed partial class Vector2dCollection : IList
    {
        /// <summary>
        /// Number of live items at the front of m_imp. Count and every bounds check use this value
        /// rather than the array length.
        /// </summary>
        private int m_count;
        private Vector2d[] m_imp;
        public const int DefaultSize = 10;
        /// <summary>
        /// Creates an empty collection whose array has the given length. A negative capacity makes
        /// the array allocation throw OverflowException.
        /// </summary>
        public Vector2dCollection(int capacity)
        {
            m_imp = new Vector2d[capacity];
        }
        /// <summary>
        /// Copies the values into a new array of exactly their length. The collection therefore
        /// starts full, and the first Add grows it.
        /// </summary>
        public Vector2dCollection(Vector2d[] values)
        {
            int num = values.Length;
            m_count = num;
            Vector2d[] array = new Vector2d[values.Length];
            m_imp = array;
            values.CopyTo(array, 0);
        }
        public Vector2dCollection()
        {
            m_imp = new Vector2d[10];
        }

        /// <summary>
        /// Uses values itself as the backing array, and takes count as given without checking it
        /// against the array length.
        /// </summary>
        internal Vector2dCollection(Vector2d[] values, int count)
        {
            m_imp = values;
            m_count = count;
        }

        /// <summary>
        /// When the array is full, Grow(1) doubles the capacity, for example from 10 to 20; a
        /// zero-capacity collection grows to 1. Returns the index where the value was stored, which
        /// is the old Count.
        /// </summary>
        public int Add(Vector2d value)
        {
            if (m_count == Capacity)
            {
                Grow(1);
            }
            ref Vector2d reference = ref m_imp[m_count];
            reference = value;
            var count = m_count;
            m_count = count + 1;
            return count;
        }

        /// <summary>
        /// Grows only when the new total exceeds capacity, and then to the larger of double the
        /// capacity and the total. With Count 8, capacity 10 and five new values the total is 13,
        /// so capacity becomes 20. A null range throws ArgumentNullException before anything
        /// changes.
        /// </summary>
        public void AddRange(Vector2d[] range)
        {
            if (range == null)
            {
                throw new ArgumentNullException("range");
            }
            int num = m_count + range.Length;
            if (Capacity < num)
            {
                Grow(num);
            }
            range.CopyTo(m_imp, m_count);
            m_count = num;
        }

        /// <summary>
        /// Only resets the count. The array keeps its length and its old values, which the indexer
        /// can no longer reach.
        /// </summary>
        public void Clear()
        {
            m_count = 0;
        }

        /// <summary>
        /// Relies on IndexOf, which compares with the Vector2d == operator and takes no Tolerance
        /// argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(Vector2d value)
        {
            return IndexOf(value) >= 0;
        }
        private void Copy(Vector2d[] source, int sourceIndex, Vector2d[] destination, int destinationIndex, int length)
        {
            Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }
        /// <summary>
        /// Copies only the Count live items, so the target needs room for index + Count elements.
        /// </summary>
        public void CopyTo(Vector2d[] array, int index)
        {
            Array.Copy(m_imp, 0, array, index, m_count);
        }
        public Vector2dCollectionEnumerator GetEnumerator()
        {
            return new Vector2dCollectionEnumerator(this);
        }
        internal Vector2d[] GetInternalArray()
        {
            return m_imp;
        }
        /// <summary>
        /// Sizes the new array to twice the current capacity, or to hint when doubling is not
        /// larger. Capacity 10 with hint 1 gives 20; with hint 25 it gives 25. The live items are
        /// copied over through CopyTo.
        /// </summary>
        internal void Grow(int hint)
        {
            int capacity = Capacity;
            var num = capacity << 1;
            int capacity2;
            if (num > hint)
            {
                capacity2 = num;
            }
            else
            {
                capacity2 = hint;
            }
            Vector2d[] array = new Vector2d[capacity2];
            CopyTo(array, 0);
            m_imp = array;
        }
        internal void ICollection_CopyTo(Array array, int index)
        {
            Array.Copy(m_imp, 0, array, index, m_count);
        }
        void ICollection.CopyTo(Array array, int index)
        {
            ICollection_CopyTo(array, index);
        }
        internal System.Collections.IEnumerator IEnumerable_GetEnumerator()
        {
            return GetEnumerator();
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.IEnumerable_GetEnumerator();
        }


        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (Vector2d)value;
            }
        }
        public int IndexOf(Vector2d value)
        {
            int i = 0;
            if (0 < m_count)
            {
                do
                {
                    if (m_imp[i] == value)
                    {
                        return i;
                    }
                    i += 1;
                }
                while (i < m_count);
            }
            return -1;
        }
        /// <summary>
        /// Shifts the items from index onward one slot to the right before writing. Inserting at 1
        /// into three items moves items 1 and 2 to slots 2 and 3. The index check runs before any
        /// growth, so an invalid index leaves the array untouched.
        /// </summary>
        public void Insert(int index, Vector2d value)
        {
            // An index equal to Count appends.
            if (index >= 0 && index <= m_count)
            {
                if (m_count == Capacity)
                {
                    Grow(1);
                }
                Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
                ref Vector2d reference = ref m_imp[index];
                reference = value;
                m_count++;
                return;
            }
            throw new ArgumentOutOfRangeException("index");
        }
        /// <summary>
        /// Two null collections are equal, and one null against one non-null is not. Otherwise the
        /// counts must match, and each pair at the same index must pass Vector2d.IsEqualTo with the
        /// given tolerance. The first failing pair returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsEqualTo(Vector2dCollection left, Vector2dCollection right, Tolerance tolerance)
        {
            if ((left == null) != (right == null))
            {
                return false;
            }
            if (left != null || right != null)
            {
                if (left.Count != right.Count)
                {
                    return false;
                }
                int i = 0;
                if (0 < left.Count)
                {
                    do
                    {
                        Vector2d obj = right[i];
                        Vector2d lhs = left[i];
                        if (!lhs.IsEqualTo(obj, tolerance))
                        {
                            return false;
                        }
                        i += 1;
                    }
                    while (i < left.Count);
                }
            }
            return true;
        }
        /// <summary>
        /// Removes only the first match. A value that is not found gives IndexOf -1, so RemoveAt
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void Remove(Vector2d value)
        {
            RemoveAt(IndexOf(value));
        }
        /// <summary>
        /// Shifts the later items one slot to the left: removing index 1 of four items copies items
        /// 2 and 3 into slots 1 and 2. The last old slot keeps its former value.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0)
            {
                int maxValue = m_count;
                if (index < maxValue)
                {
                    checked
                    {
                        Array.Copy(m_imp, index + 1, m_imp, index, maxValue - index - 1);
                        m_count--;
                        return;
                    }
                }
            }
            throw new ArgumentOutOfRangeException("index");
        }
        private void SetCapacity(int value)
        {
            Vector2d[] array = new Vector2d[value];
            CopyTo(array, 0);
            m_imp = array;
        }
        /// <summary>
        /// Replaces the storage with the caller's array without copying it; count is not checked
        /// against the array's length.
        /// </summary>
        internal void SetInternalArray(Vector2d[] value, int count)
        {
            m_imp = value;
            m_count = count;
        }
        public Vector2d[] ToArray()
        {
            int count = m_count;
            Vector2d[] array = new Vector2d[count];
            Array.Copy(m_imp, 0, array, 0, count);
            return array;
        }
        /// <summary>
        /// Shrinks the array to exactly Count. On an empty collection the array becomes zero
        /// length, and the next Add grows it to 1.
        /// </summary>
        public void TrimToSize()
        {
            Vector2d[] array = new Vector2d[m_count];
            CopyTo(array, 0);
            m_imp = array;
        }

        public int Capacity
        {
            get
            {
                return m_imp.Length;
            }
            // Setting a value equal to Count does nothing, even when the array is longer. A
            // smaller value throws ArgumentOutOfRangeException, and any other value reallocates
            // the array and copies the live items.
            set
            {
                int count = m_count;
                if (value != count)
                {
                    if (value < count)
                    {
                        throw new ArgumentOutOfRangeException("value");
                    }
                    Vector2d[] array = new Vector2d[value];
                    CopyTo(array, 0);
                    m_imp = array;
                }
            }
        }

        public int Count
        {
            get
            {
                return m_count;
            }
        }

        public bool IsFixedSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public bool IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both accessors check the index against Count, not capacity, so spare slots can never be
        /// read or written.
        /// </summary>
        public Vector2d this[int index]
        {
            get
            {
                if (index >= 0 && index < m_count)
                {
                    return m_imp[index];
                }
                throw new ArgumentOutOfRangeException("index");
            }
            set
            {
                if (index < 0 || index >= m_count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                ref Vector2d reference = ref m_imp[index];
                reference = value;
            }
        }


        /// <summary>
        /// Returns the collection itself as the lock object.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return this;
            }
        }
    }
}
