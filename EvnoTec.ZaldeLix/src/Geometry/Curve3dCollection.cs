/*
 * Disposable wrapper over a native array of 3D curves that also implements the non-generic IList.
 * The explicit IList members cast each object argument to Curve3d and forward it to the typed
 * overloads. An argument of another type therefore throws InvalidCastException, while null passes
 * through as a null curve. Every GetEnumerator call creates a new Curve3dCollectionEnumerator over
 * this collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    public sealed partial class Curve3dCollection : DisposableWrapper, IList
    {
        internal unsafe NativeCurve3dArray* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            System.IntPtr ptr = UnmanagedObject;
            return (NativeCurve3dArray*)ptr.ToPointer();
        }

        #region Wrapper framework code != referenced outside wrapper framework
        internal Curve3dCollection(IntPtr unamanagedPointer, bool autoDelete)
            : base(unamanagedPointer, autoDelete)
        { }
        #endregion

        #region IList implementation
        public IEnumerator GetEnumerator()
        {
            return new Curve3dCollectionEnumerator(this);
        }

        int IList.Add(object value)
        {
            return Add((Curve3d)value);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool IList.Contains(object value)
        {
            return Contains((Curve3d)value);
        }
        int IList.IndexOf(object value)
        {
            return IndexOf((Curve3d)value);
        }
        void IList.Insert(int index, object value)
        {
            Insert(index, (Curve3d)value);
        }
        void IList.Remove(object value)
        {
            Remove((Curve3d)value);
        }
        /// <summary>
        /// The collection reports itself as growable and writable, so IList callers may add, insert
        /// and remove items.
        /// </summary>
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
        /// <summary>
        /// The collection reports itself as unsynchronized, and SyncRoot returns null, so locking
        /// on SyncRoot throws ArgumentNullException; callers must lock on an object of their own.
        /// </summary>
        bool ICollection.IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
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
                this[index] = (Curve3d)value;
            }
        }
        object ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }
        #endregion
    }
}
