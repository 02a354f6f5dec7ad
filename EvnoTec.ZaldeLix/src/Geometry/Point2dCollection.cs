/*
 * Wraps a native 2D point array as a non-generic IList and supplies a typed enumerator for it. The
 * enumerator keeps an index that starts at -1 and advances in MoveNext. It reads points through
 * the collection indexer and checks Count each time. The object-typed IList members box or unbox
 * Point2d and forward to the typed members.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Collections;
    using System.ComponentModel.Design.Serialization;
    using EvnoTec.ZaldeLix.Runtime;
    using System.Security.Permissions;
    using IEnumerator = System.Collections.IEnumerator;

    public sealed class Point2dCollectionEnumerator : IEnumerator
    {
        private Point2dCollection m_col;
        private int m_i;

        protected internal Point2dCollectionEnumerator(Point2dCollection collection)
        {
            m_col = collection;
            // -1 means before the first point, so the first MoveNext lands on index 0.
            m_i = -1;
        }

        public bool MoveNext()
        {
          // Count is read on every call; e.g. a two-point collection gives true, true, then false
          // from then on as m_i keeps rising.
          m_i++;
          return m_i < m_col.Count;
        }

        public void Reset()
        {
          m_i = -1;
        }

        public Point2d Current
        {
          get
          {
            int i = m_i;
            // Past the end, e.g. m_i 2 with Count 2, reading Current throws
            // InvalidOperationException.
            if (i >= m_col.Count)
              throw new InvalidOperationException();
            return m_col[i];
          }
        }

        Object IEnumerator.Current
        {
            get { return this.Current; }
        }
    }

    [Wrapper("ZcGePoint2dArray")]
    public sealed partial class Point2dCollection : DisposableWrapper, IList
    {
        public const int DefaultSize = 10;

        unsafe internal ZcGePoint2dArray* GetUnmanagedObject()
        {
            if (null == this) {
                return (ZcGePoint2dArray*)0;
            }

            return (ZcGePoint2dArray*)UnmanagedObject.ToPointer();
        }

        internal Point2dCollection(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal Point2d[] GetInternalArray()
        {
          return ToArray();
        }

        /// <summary>
        /// Returns the typed enumerator, so foreach gets Point2d values without going through
        /// object.
        /// </summary>
        public Point2dCollectionEnumerator GetEnumerator()
        {
          return new Point2dCollectionEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return this.GetEnumerator();
        }

        void ICollection.CopyTo(Array a, int index)
        {
          for (int i = 0; i < Count; i++)
          {
            Point2d p = this[i];
            a.SetValue(p, i + index);
          }
        }

        object IList.this[int index]
        {
          get
          {
            return this[index];
          }
          // Unboxing throws NullReferenceException for null and InvalidCastException for any other
          // type.
          set { this[index] = (Point2d)value; }
        }

        public void TrimToSize()
        {
        }

        public bool IsSynchronized
        {
          get
          {
            return false;
          }
        }

        public Object SyncRoot
        {
          get
          {
            return null;
          }
        }

        public bool IsFixedSize
        {
          get
          {
            return false;
          }
        }

        public bool IsReadOnly
        {
          get
          {
            return false;
          }
        }
    }
}
