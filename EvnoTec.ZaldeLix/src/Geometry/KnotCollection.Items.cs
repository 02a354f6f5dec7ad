using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The count, the indexer and the untyped list members of KnotCollection (KnotCollection.cs).
    public sealed partial class KnotCollection
    {
        /// <summary>
        /// A new empty native knot vector of its own, writable.
        /// </summary>
        public unsafe KnotCollection() : this((IntPtr)KnotCollection.NativeNew(), false, true)
        {
        }

        public unsafe int Count => KnotCollection.NativeLength(this.GetUnmanagedObject());

        public unsafe double this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException();
                return KnotCollection.NativeAt(this.GetUnmanagedObject(), index);
            }
            set
            {
                // The read-only check comes before the index check, so a bad index on a read-only
                // collection throws NotSupportedException.
                if (m_readOnly)
                    throw new NotSupportedException();
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException();
                KnotCollection.NativeSetAt(this.GetUnmanagedObject(), index, value);
            }
        }

        /// <summary>
        /// A value that is not a double throws InvalidCastException on the unboxing cast, and a
        /// null value throws NullReferenceException.
        /// </summary>
        int IList.Add(object value) => Add((double)value);
        /// <summary>
        /// A value of another type gives false rather than throwing.
        /// </summary>
        bool IList.Contains(object value) => value is double knot && Contains(knot);
        void IList.Insert(int index, object value) => Insert(index, (double)value);

        int IList.IndexOf(object value)
        {
            if (value is double knot)
            {
                for (int i = 0; i < Count; i++)
                {
                    // Knots are compared exactly, with no tolerance.
                    if (this[i] == knot)
                        return i;
                }
            }
            return -1;
        }
    }
}
