/*
 * Declares managed wrappers for native 2d linear entities and lines, plus two list types.
 * Line2dCollection is a purely managed ArrayList of Line2d objects with its own index-based
 * enumerator. Curve2dCollection is a disposable wrapper over a native curve array whose
 * non-generic IList members cast to Curve2d and forward to its typed members. Each wrapper class
 * has its own GetUnmanagedObject, which casts the stored pointer to that class's native type and
 * hides the base class method of the same name. Line2d objects are built from an existing native
 * pointer, through either the internal constructor or the public static Create.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeLinearEntity2d")]
    public abstract class LinearEntity2d : Curve2d
    {
        internal unsafe ZcGeLinearEnt2d* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }

                return (ZcGeLinearEnt2d*)(UnmanagedObject).ToPointer();
            }
        }
        private protected LinearEntity2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
    [Wrapper("ZcGeLine2d")]
    public sealed class Line2d : LinearEntity2d
    {
        internal Line2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ZcGeLine2d* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }

                return (ZcGeLine2d*)(UnmanagedObject).ToPointer();
            }
        }
        /// <summary>
        /// Wraps an existing native line pointer and passes autoDelete to the base wrapper
        /// unchanged. No check is made that the pointer refers to a line.
        /// </summary>
        public static Line2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new Line2d(unmanagedPointer, autoDelete);
        }
    }

    /// <summary>
    /// The index starts at -1, so reading Current before the first MoveNext asks the collection for
    /// index -1, and the ArrayList indexer throws ArgumentOutOfRangeException. Past the end,
    /// Current throws InvalidOperationException instead. MoveNext keeps advancing the index even
    /// after it has returned false.
    /// </summary>
    internal sealed class Line2dCollectionEnumerator : System.Collections.IEnumerator
    {
        protected internal Line2dCollectionEnumerator(Line2dCollection collection)
        {
            m_col = collection;
            m_i = -1;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MoveNext()
        {
            int i = m_i;
            i += 1;
            m_i = i;
            return m_i < m_col.Count;
        }
        public void Reset()
        {
            m_i = -1;
        }
        public object Current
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
        private Line2dCollection m_col;
        private int m_i;
    }
    /// <summary>
    /// Keeps Line2d items in an ArrayList. The object-typed IList members cast their argument to
    /// Line2d, so adding, finding or removing a value of another type throws InvalidCastException,
    /// while null passes the cast.
    /// </summary>
    public sealed class Line2dCollection : System.Collections.IList
    {
        public Line2dCollection()
        {
            Line2dList = new System.Collections.ArrayList();
        }
        public int Add(Line2d value)
        {
            return Line2dList.Add(value);
        }
        int System.Collections.IList.Add(object value)
        {
            return Line2dList.Add((Line2d)value);
        }
        public void Clear()
        {
            Line2dList.Clear();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool System.Collections.IList.Contains(object value)
        {
            return Line2dList.Contains((Line2d)value);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(Line2d value)
        {
            return Line2dList.Contains(value);
        }
        /// <summary>
        /// Copies Count items into the array starting at index: with three items and index 2, they
        /// land in array[2], array[3] and array[4]. An empty collection writes nothing. An array
        /// too short for index + Count throws IndexOutOfRangeException partway through, after the
        /// earlier items have already been written.
        /// </summary>
        public void CopyTo(Line2d[] array, int index)
        {
            int i = 0;
            if (0 < Count)
            {
                do
                {
                    array[i + index] = (Line2d)Line2dList[i];
                    i += 1;
                }
                while (i < Count);
            }
        }
        /// <summary>
        /// Runs the same loop as the typed CopyTo but through Array.SetValue, so the target may be
        /// any array whose element type accepts Line2d values.
        /// </summary>
        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            int i = 0;
            if (0 < Count)
            {
                do
                {
                    array.SetValue(Line2dList[i], i + index);
                    i += 1;
                }
                while (i < Count);
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Line2dCollectionEnumerator(this);
        }
        int System.Collections.IList.IndexOf(object value)
        {
            return Line2dList.IndexOf((Line2d)value);
        }
        public int IndexOf(Line2d value)
        {
            return Line2dList.IndexOf(value);
        }
        void System.Collections.IList.Insert(int index, object value)
        {
            Line2d value2 = (Line2d)value;
            Line2dList.Insert(index, value2);
        }
        public void Insert(int index, Line2d value)
        {
            Line2dList.Insert(index, value);
        }
        void System.Collections.IList.Remove(object value)
        {
            Line2dList.Remove((Line2d)value);
        }
        public void Remove(Line2d value)
        {
            Line2dList.Remove(value);
        }
        public void RemoveAt(int index)
        {
            Line2dList.RemoveAt(index);
        }

        /// <summary>
        /// Backing store for every member. The enumerator reaches items through Count and the
        /// indexer rather than through this list directly.
        /// </summary>
        internal System.Collections.ArrayList Line2dList;
        public int Count
        {
            get
            {
                return Line2dList.Count;
            }
        }
        public Line2d this[int index]
        {
            get
            {
                return (Line2d)Line2dList[index];
            }
            set
            {
                Line2dList[index] = value;
            }
        }
        bool System.Collections.ICollection.IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        /// <summary>
        /// SyncRoot is null and IsSynchronized is false, so callers have no lock object to use
        /// through ICollection.
        /// </summary>
        object System.Collections.ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }
        bool System.Collections.IList.IsFixedSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        bool System.Collections.IList.IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return Line2dList[index];
            }
            set
            {
                Line2dList[index] = value;
            }
        }
    }
    public sealed partial class Curve2dCollection : DisposableWrapper, System.Collections.IList
    {
        /// <summary>
        /// Casts the stored pointer to the native curve array type, or returns null when the
        /// DisposableWrapper comparison with null succeeds.
        /// </summary>
        internal unsafe km* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }
                return (km*)(UnmanagedObject).ToPointer();
            }
        }

        internal Curve2dCollection(IntPtr unamanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unamanagedPointer, autoDelete)
        {
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Curve2dCollectionEnumerator(this);
        }
        /// <summary>
        /// The non-generic IList members cast the object to Curve2d and forward to the typed
        /// members. A value of another type therefore throws InvalidCastException before any typed
        /// member runs.
        /// </summary>
        int System.Collections.IList.Add(object value)
        {
            return this.Add((Curve2d)value);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool System.Collections.IList.Contains(object value)
        {
            return this.Contains((Curve2d)value);
        }
        int System.Collections.IList.IndexOf(object value)
        {
            return this.IndexOf((Curve2d)value);
        }
        void System.Collections.IList.Insert(int index, object value)
        {
            this.Insert(index, (Curve2d)value);
        }
        void System.Collections.IList.Remove(object value)
        {
            this.Remove((Curve2d)value);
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
        bool System.Collections.ICollection.IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (Curve2d)value;
            }
        }
        /// <summary>
        /// Returns null, matching IsSynchronized returning false.
        /// </summary>
        object System.Collections.ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }
    }
}
