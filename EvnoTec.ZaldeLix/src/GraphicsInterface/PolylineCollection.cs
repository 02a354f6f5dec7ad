/*
 * Keeps polylines in a managed growable array. m_imp is the backing store and m_count the number
 * of slots in use. Add, RemoveAt, Clear and the indexer all work against m_count, not against the
 * array length.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiPolylineArray")]
    public class PolylineCollection : DisposableWrapper
    {
        internal int m_count;
        internal Polyline[] m_imp;
        internal Polyline[] GetInternalArray()
        {
            return m_imp;
        }
        internal unsafe ZcGiPolylineArray* GetUnmanagedObject()
        {
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiPolylineArray*)intPtr.ToPointer();
        }
        /// <summary>
        /// A negative size makes the array allocation throw, and the finally block then disposes
        /// the wrapper before the exception leaves the constructor.
        /// </summary>
        public PolylineCollection(int size)
        {
            bool flag = false;
            try
            {
                m_imp = new Polyline[size];
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose(true);
                }
            }
        }

        public PolylineCollection()
        {
            bool flag = false;
            try
            {
                m_imp = new Polyline[10];
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose(true);
                }
            }
        }
        protected internal PolylineCollection(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        public virtual int Add(Polyline value)
        {
            // When the array is full it doubles through Grow; starting from the default 10 slots,
            // the 11th Add moves it to 20. The returned index is the slot just filled, taken
            // before m_count is raised.
            if (m_count == m_imp.Length)
                Grow(1);
            m_imp[m_count] = value;

            return m_count++;
        }

        public virtual void Clear()
        {
            // Only the count is reset. The old references stay in m_imp, out of the indexer's
            // reach, until later Add calls overwrite them.
            m_count = 0;
        }

        public virtual void RemoveAt(int index)
        {
            if (index < 0 || index >= m_count)
                throw new ArgumentOutOfRangeException("index");
            Polyline[] array = m_imp;
            // Moves the tail down one slot over the removed entry. With m_count 5 and index 1, the
            // 3 items at 2..4 shift to 1..3 and m_count becomes 4.
            Array.Copy(array, index + 1, array, index, m_count - index - 1);
            --m_count;
        }

        public virtual int Count
        {
            get
            {
                return m_count;
            }
        }

        public Polyline this[int index]
        {
            get
            {
                if (index < 0 || index >= m_count)
                    throw new ArgumentOutOfRangeException("index");
                return m_imp[index];
            }
            set
            {
                if (index < 0 || index >= m_count)
                    throw new ArgumentOutOfRangeException("index");
                m_imp[index] = value;
            }
        }

        private void Copy(Polyline[] source, int sourceIndex, Polyline[] destination, int destinationIndex, int length)
        {
            Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }

        private void CopyTo(Polyline[] array, int index)
        {
            Array.Copy(m_imp, 0, array, index, m_count);
        }

        private void Grow(int hint)
        {
            // The new length is twice the old, or hint if that is larger. The hint matters only
            // for an empty array: 0 doubled is 0, so hint 1 gives one slot.
            Polyline[] arr = new Polyline[Math.Max(m_imp.Length << 1, hint)];
            CopyTo(arr, 0);
            m_imp = arr;
        }
    }


}
