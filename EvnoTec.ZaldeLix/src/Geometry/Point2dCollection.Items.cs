using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    public sealed partial class Point2dCollection
    {
        /// <summary>
        /// A new empty native array of its own.
        /// </summary>
        public unsafe Point2dCollection() : base((IntPtr)Module1.Point2dArrayNew(), true)
        {
        }

        public unsafe int Count => Module1.Point2dArrayLength(GetUnmanagedObject());

        public unsafe Point2d this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                // The element is copied out by reading ZcGePoint2d memory as Point2d, so the two
                // must share one layout.
                return *(Point2d*)Module1.Point2dArrayAt(GetUnmanagedObject(), index);
            }
            // Setting writes straight into the native element in place.
            set
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                *(Point2d*)Module1.Point2dArrayAt(GetUnmanagedObject(), index) = value;
            }
        }

        /// <summary>
        /// Returns the index the point was stored at.
        /// </summary>
        public unsafe int Add(Point2d value)
        {
            Module1.Point2dArrayAppend(GetUnmanagedObject(), (ZcGePoint2d*)&value);
            // Count is read after appending, so a collection of 2 points returns index 2.
            return Count - 1;
        }

        public unsafe void Clear()
        {
            Module1.Point2dArraySetLogicalLength(GetUnmanagedObject(), 0);
        }

        /// <summary>
        /// The first index of a point equal to value (compared exactly), or -1.
        /// </summary>
        public int IndexOf(Point2d value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Equals(value))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(Point2d value) => IndexOf(value) >= 0;

        public unsafe void Insert(int index, Point2d value)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Point2dArrayInsertAt(GetUnmanagedObject(), index, (ZcGePoint2d*)&value);
        }

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Point2dArrayRemoveAt(GetUnmanagedObject(), index);
        }

        public void Remove(Point2d value)
        {
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public Point2d[] ToArray()
        {
            // Count is read once for the size. Each point then comes through the bounds-checked
            // indexer.
            Point2d[] points = new Point2d[Count];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = this[i];
            }
            return points;
        }

        int ICollection.Count => Count;
        /// <summary>
        /// A value that is not a Point2d throws InvalidCastException on the cast, and a null value
        /// throws NullReferenceException.
        /// </summary>
        int IList.Add(object value) => Add((Point2d)value);
        bool IList.Contains(object value) => value is Point2d point && Contains(point);
        int IList.IndexOf(object value) => value is Point2d point ? IndexOf(point) : -1;
        void IList.Insert(int index, object value) => Insert(index, (Point2d)value);
        /// <summary>
        /// Remove casts, so a wrong type throws here, while Contains and IndexOf just report
        /// absence.
        /// </summary>
        void IList.Remove(object value) => Remove((Point2d)value);

        /// <summary>
        /// Replaces the points with the first count of newArray.
        /// </summary>
        internal void SetInternalArray(Point2d[] newArray, int count)
        {
            // The old points are cleared first. count must not exceed newArray.Length, and a count
            // of 0 leaves the collection empty.
            Clear();
            for (int i = 0; i < count; i++)
            {
                // Points are appended one by one, and each Add reads Count back.
                Add(newArray[i]);
            }
        }
    }
}
