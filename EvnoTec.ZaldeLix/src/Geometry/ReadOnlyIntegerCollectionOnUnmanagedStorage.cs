/*
 * Presents a native int array as a read-only IntegerCollection. It keeps the pointer and length
 * given at construction and reads elements straight from that memory through the indexer, CopyTo
 * and ToArray, the last two sharing one bounds-checked copy loop. The mutators it overrides throw
 * NotSupportedException, and disposal clears the pointer before the base class finishes.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    internal sealed class ReadOnlyIntegerCollectionOnUnmanagedStorage : IntegerCollection, IDisposable
    {
        private unsafe int* m_pImp;
        private int m_count;

        /// <summary>
        /// Drops the pointer without freeing the native memory.
        /// </summary>
        private unsafe void ReleaseStorage()
        {
            this.m_pImp = null;
        }

        /// <summary>
        /// count is the length of the native array, which Count reports.
        /// </summary>
        public unsafe ReadOnlyIntegerCollectionOnUnmanagedStorage(int* pArray, uint count)
        {
            // The flag stays false only if the try block throws, and then finally runs
            // base.Dispose(true) on the half-built object. In an unchecked context a count above
            // int.MaxValue wraps, so 4294967295 becomes -1.
            bool flag = false;
            try
            {
                this.m_pImp = pArray;
                this.m_count = (int) count;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Every override here that would change contents, including the Capacity and indexer
        /// setters, throws this same exception.
        /// </summary>
        public sealed override int Add(int value)
        {
            throw new NotSupportedException("read only collection");
        }

        public sealed override void AddRange(int[] range)
        {
            throw new NotSupportedException("read only collection");
        }

        public sealed override void Clear()
        {
            throw new NotSupportedException("read only collection");
        }

        /// <summary>
        /// Both checks run before any element moves, so a failing call leaves destination
        /// untouched. Example: Count 5, destination length 6, destinationIndex 2 gives 7 &gt; 6 and
        /// throws; destinationIndex 1 copies elements 0 to 4 into slots 1 to 5.
        /// </summary>
        private unsafe void Copy(int* source, int sourceIndex, int[] destination, int destinationIndex, int length)
        {
            if ((destinationIndex + length) > destination.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            if ((sourceIndex + length) > this.Count)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            for (int i = 0; i < length; i++)
            {
                destination[destinationIndex + i] = source[sourceIndex + i];
            }
        }

        /// <summary>
        /// Copies all Count elements, placing the first at index.
        /// </summary>
        public sealed override unsafe void CopyTo(int[] array, int index)
        {
            this.Copy(this.m_pImp, 0, array, index, this.Count);
        }

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(bool disposing)
        {
            // When disposing, the pointer is cleared first and the base disposal still runs in
            // finally if that throws; otherwise only the base runs.
            if (disposing)
            {
                try
                {
                    this.ReleaseStorage();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public sealed override void Insert(int index, int value)
        {
            throw new NotSupportedException("read only collection");
        }

        public sealed override void RemoveAt(int index)
        {
            throw new NotSupportedException("read only collection");
        }

        public sealed override unsafe int[] ToArray()
        {
            // Sized to Count, so an empty collection yields an empty array and the copy loop does
            // nothing.
            int[] array = new int[this.Count];
            this.Copy(this.m_pImp, 0, array, 0, this.Count);
            return array;
        }

        public sealed override void TrimToSize()
        {
            throw new NotSupportedException("read only collection");
        }

        public override int Capacity
        {
            get
            {
                return this.Count;
            }
            set
            {
                throw new NotSupportedException("read only collection");
            }
        }

        public override int Count
        {
            get
            {
                // Set once at construction; nothing in this class changes it.
                return this.m_count;
            }
        }

        public override bool IsFixedSize
        {
            get
            {
                return true;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public override bool IsSynchronized
        {
            get
            {
                return true;
            }
        }

        public override object SyncRoot
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Reads the native array; the setter always throws.
        /// </summary>
        public override unsafe int this[int index]
        {
            get
            {
                // Bounds are checked against m_count before the pointer is read: with Count 3,
                // indices 0 to 2 read memory while 3 or -1 throw.
                if (index < 0 || index >= this.m_count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return this.m_pImp[index];
            }
            set
            {
                throw new NotSupportedException("read only collection");
            }
        }
    }
}
