/*
 * List operations on a growable point collection whose storage is a native point array. Count, the
 * indexer, Add, Insert and RemoveAt all go straight to that array, and the index checks here throw
 * ArgumentOutOfRangeException before a bad index can reach it. The IList members unbox and forward
 * to the typed ones.
 */
using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The list members of the point collections (Point3dCollection.cs, Point2dCollection.cs) over
    // their native point arrays.
    public sealed partial class Point3dCollection
    {
        /// <summary>
        /// A new empty native array of its own.
        /// </summary>
        public unsafe Point3dCollection() : base((IntPtr)Module1.Point3dArrayNew(), true)
        {
        }

        /// <summary>
        /// Asked of the native array on each call and never cached, so loops re-read it after every
        /// change.
        /// </summary>
        public unsafe int Count => Module1.Point3dArrayLength(GetUnmanagedObject());

        public unsafe Point3d this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                // Dereferencing yields a copy of the native point, while the setter writes through
                // the same pointer, so its change lands in the array.
                return *(Point3d*)Module1.Point3dArrayAt(GetUnmanagedObject(), index);
            }
            set
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                *(Point3d*)Module1.Point3dArrayAt(GetUnmanagedObject(), index) = value;
            }
        }

        /// <summary>
        /// Returns the index the point was stored at.
        /// </summary>
        public unsafe int Add(Point3d value)
        {
            Module1.Point3dArrayAppend(GetUnmanagedObject(), (ZcGePoint3d*)&value);
            // Appending puts the point at the last index, so Count - 1 is its index; for example,
            // adding to 3 points returns 3.
            return Count - 1;
        }

        public unsafe void Clear()
        {
            Module1.Point3dArraySetLogicalLength(GetUnmanagedObject(), 0);
        }

        /// <summary>
        /// The first index of a point equal to value (compared exactly), or -1.
        /// </summary>
        public int IndexOf(Point3d value)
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

        public bool Contains(Point3d value) => IndexOf(value) >= 0;

        public unsafe void Insert(int index, Point3d value)
        {
            // The index may equal Count, which appends; with 3 points, 3 is accepted and 4 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Point3dArrayInsertAt(GetUnmanagedObject(), index, (ZcGePoint3d*)&value);
        }

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.Point3dArrayRemoveAt(GetUnmanagedObject(), index);
        }

        public void Remove(Point3d value)
        {
            // Only the first exact match is removed, and a missing point is ignored instead of
            // throwing.
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        int ICollection.Count => Count;
        int IList.Add(object value) => Add((Point3d)value);
        /// <summary>
        /// A non-point object gives false or -1 instead of throwing, whereas Add, Insert and Remove
        /// unbox and throw on the wrong type.
        /// </summary>
        bool IList.Contains(object value) => value is Point3d point && Contains(point);
        int IList.IndexOf(object value) => value is Point3d point ? IndexOf(point) : -1;
        void IList.Insert(int index, object value) => Insert(index, (Point3d)value);
        void IList.Remove(object value) => Remove((Point3d)value);

        /// <summary>
        /// Two null collections are equal, a null and a non-null one never; otherwise the points
        /// are compared pairwise by position, within the tolerance's point distance.
        /// </summary>
        internal static bool IsEqualTo(Point3dCollection a, Point3dCollection b, Tolerance tolerance)
        {
            if ((a == null) != (b == null))
            {
                return false;
            }
            if (a != null)
            {
                // Different counts fail before any point is read, which keeps b[i] below in range.
                if (a.Count != b.Count)
                {
                    return false;
                }
                for (int i = 0; i < a.Count; i++)
                {
                    // The distance is Euclidean; for example, (0,0,0) and (3,4,0) are 5 apart and
                    // count as equal only when equalPoint is at least 5.
                    if (a[i].DistanceTo(b[i]) > tolerance.m_equalPoint)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }

}
