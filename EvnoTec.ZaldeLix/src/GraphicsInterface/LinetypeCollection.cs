/*
 * Presents a native array of line types as a non-generic IList. The enumerator walks indexes
 * upward from -1 against the collection's Count. Clear works on the native array through the
 * pointer from GetUnmanagedObject. The explicit IList and ICollection members only cast their
 * object arguments to Linetype and forward them to the typed members.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;

    internal partial class LinetypeCollectionEnumerator : IEnumerator
    {
        // Fields
        private LinetypeCollection m_col;
        /// <summary>
        /// Current position; -1 means before the first element, so the first MoveNext lands on
        /// index 0.
        /// </summary>
        private int m_i;

        // Methods
        protected internal LinetypeCollectionEnumerator(LinetypeCollection collection)
        {
            m_col = collection;
            m_i = -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // Count is read on every step rather than cached, so the walk follows the collection's
            // length at that moment. With Count 2 the calls give true, true, then false, leaving
            // m_i at 2.
            m_i++;
            return (m_i < m_col.Count);
        }

        public virtual void Reset()
        {
            m_i = -1;
        }

    }


    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcArray<ZcGiLineType>")]
    public sealed partial class LinetypeCollection : DisposableWrapper, IList
    {
        unsafe internal ZcGiLineTypeArray* GetUnmanagedObject()
        {
            if (null == (object)this) return (ZcGiLineTypeArray*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiLineTypeArray*)intPtr.ToPointer();

        }
        /// <summary>
        /// 固有构造函数
        /// </summary>
        /// <param name="unamanagedPointer">原生指针</param>
        /// <param name="autoDelete">自动释放</param>
        internal LinetypeCollection(IntPtr unamanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unamanagedPointer, autoDelete)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return new LinetypeCollectionEnumerator(this);
        }

        unsafe public void Clear()
        {
            // Empties the collection by setting the native array's logical length to 0; the
            // wrapper and its pointer are kept.
            NativeMethods.SetLogicalLength(GetUnmanagedObject(), 0);
        }

        /// <summary>
        /// Writes elements 0..Count-1 to array[index]..array[index+Count-1]. With Count 3 and index
        /// 2 the array needs a length of at least 5; otherwise the write past the end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void CopyTo(Linetype[] array, int index)
        {
            int i;
            for (i = 0; i < Count; i++)
            {
                array[i + index] = this[i];
            }
        }

        void IList.Remove(object value)
        {
            Remove((Linetype)value);
        }

        void ICollection.CopyTo(System.Array array, int index)
        {
            int i;
            // Count is read once here, unlike the typed CopyTo, which rereads it on every pass of
            // its loop.
            int count = Count;
            for (i = 0; i < count; ++i)
            {
                array.SetValue(this[i], index++);
            }
        }

        /// <summary>
        /// Each explicit IList member casts its object argument to Linetype, so an argument of
        /// another type throws InvalidCastException before the typed member runs.
        /// </summary>
        int IList.Add(object value)
        {
            return Add((Linetype)value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IList.Contains(object value)
        {
            return Contains((Linetype)value);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((Linetype)value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (Linetype)value);
        }

        public bool IsFixedSize
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        bool ICollection.IsSynchronized
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (Linetype)value;
            }
        }

        /// <summary>
        /// No lock object is offered, matching IsSynchronized returning false; callers that need
        /// locking have to choose their own lock object.
        /// </summary>
        object ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }
    }

}
