using System;
using System.Collections;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.Geometry
{
    //
    // Summary:
    //     The enumerator for the Autodesk.AutoCAD.Geometry.Point3dCollection. Enumerates
    //     through the collection of Points.
    internal class Point3dCollectionEnumerator : IEnumerator
    {
        /// <summary>
        /// The enumerator reads the live collection, not a copy, so changes made during enumeration
        /// are seen.
        /// </summary>
        private Point3dCollection m_col;
        /// <summary>
        /// Position before the first element is -1; MoveNext must be called once before Current
        /// refers to element 0.
        /// </summary>
        private int m_i;

        //
        // Summary:
        //     Constructs a new Autodesk.AutoCAD.Geometry.Point3dCollectionEnumerator.
        //
        // Parameters:
        //   collection:
        //     The collection of Points for the enumerator.
        protected internal Point3dCollectionEnumerator(Point3dCollection collection)
        {
            m_col = collection;
            // Starting at -1 makes the first MoveNext land on index 0.
            m_i = -1;
        }

        //
        // Summary:
        //     Moves the enumerator to the next element in the Autodesk.AutoCAD.Geometry.Point3dCollection.
        //
        // Returns:
        //     True if the enumerator was successfully advanced to the next element, false if
        //     it has passed the end of the collection.
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            m_i++;
            // Count is read on every call, so the loop stops at the collection's current size. For
            // example, with 2 points the calls return true, true, then false.
            return m_i < m_col.Count;
        }

        //
        // Summary:
        //     Resets the enumerator to its initial position.
        public virtual void Reset()
        {
            // Returns to the before-first position, so the next MoveNext again yields index 0.
            m_i = -1;
        }

        //
        // Summary:
        //     Gets the Point the enumerator currently points to.
        public virtual object Current
        {
            get
            {
                int num = m_i;
                // Moving past the end leaves m_i equal to Count, so reading Current after MoveNext
                // returned false throws here.
                if (num >= m_col.Count)
                {
                    throw new InvalidOperationException();
                }

                // The indexer returns a Point3d value, which is boxed into an object because
                // IEnumerator.Current is typed as object.
                Point3d point3d = m_col[num];
                return point3d;
            }
        }
    }

    [Wrapper("ZcGePoint3dArray")]
    //
    // Summary:
    //     This class is an array of Points. It supports indexed access to its elements,
    //     and all of the functions applicable to C arrays like cut, paste, insert, etc slicing
    //     semantics exists.
    public sealed partial class Point3dCollection : DisposableWrapper, IList
    {
        //
        // Summary:
        //     Constructs a new Autodesk.AutoCAD.Geometry.Point3dCollection.
        internal Point3dCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Returns the native array pointer held by the wrapper; it is valid only while the wrapper
        /// holds it.
        /// </summary>
        internal unsafe ZcGePoint3dArray* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            IntPtr wrapperObject = UnmanagedObject;
            return (ZcGePoint3dArray*)wrapperObject.ToPointer();
        }

        //
        // Summary:
        //     Returns an enumerator for the collection.
        //
        // Returns:
        //     The newly constructed enumerator.
        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator at the before-first position, so separate loops
            // do not share a position.
            Point3dCollectionEnumerator result = new Point3dCollectionEnumerator(this);
            return result;
        }

        //
        // Summary:
        //     Copies the elements of the collection to an array, starting at a particular index
        //     within the target array.
        //
        // Parameters:
        //   array:
        //     A one-dimensions array of Points
        //
        //   index:
        //     The zero-based index in the array at which copying begins.
        void ICollection.CopyTo(Array array, int index)
        {
            // Count is read on every pass through the loop, and the target slot is always i +
            // index. For example, with 3 points and index 2, array slots 2, 3 and 4 are written.
            for (int i = 0; i < Count; i++)
            {
                Point3d value = this[i];
                // SetValue throws if the target array is too short or its element type cannot hold
                // a Point3d; slots written before that point stay written.
                array.SetValue(value, i + index);
            }
        }

        //
        // Summary:
        //     Gets or sets the Point at the specified index.
        //
        // Parameters:
        //   index:
        //     The zero-based index of the Point.
        object IList.this[int index]
        {
            get
            {
                // The Point3d is boxed when returned through the non-generic interface.
                return this[index];
            }
            set
            {
                // Unboxing a value that is not a Point3d throws InvalidCastException, and unboxing
                // null throws NullReferenceException, so the collection is left unchanged in
                // either case.
                this[index] = (Point3d)value;
            }
        }

        //
        // Summary:
        //     Gets a value indicating whether access to the System.Collections.ICollection
        //     is synchronized (thread-safe).
        //
        // Returns:
        //     Always returns false because the collection is not thread safe.
        public bool IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Callers that share this collection across threads must supply their own lock
                // object.
                return false;
            }
        }

        //
        // Summary:
        //     Gets an object that can be used to synchronize access to the System.Collections.ICollection.
        //
        // Remarks:
        //     Always returns NULL because the Autodesk.AutoCAD.Geometry.Point3dCollection
        //     is not thread safe.
        public object SyncRoot
        {
            get
            {
                // Because this is null, lock(collection.SyncRoot) throws ArgumentNullException;
                // lock on another object instead.
                return null;
            }
        }

        //
        // Summary:
        //     Returns true if the Autodesk.AutoCAD.Geometry.Point3dCollection has a fixed
        //     size.
        //
        // Remarks:
        //     Always returns false because the Autodesk.AutoCAD.Geometry.Point3dCollection
        //     can grow.
        public bool IsFixedSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reported as growable, so callers that use the IList interface may add or insert
                // items.
                return false;
            }
        }

        //
        // Summary:
        //     Returns true if the Autodesk.AutoCAD.Geometry.Point3dCollection is read-only.
        //
        // Remarks:
        //     Always returns false because the Autodesk.AutoCAD.Geometry.Point3dCollection
        //     can be modified.
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reported as writable, so the IList setter is expected to be used.
                return false;
            }
        }
    }


}
