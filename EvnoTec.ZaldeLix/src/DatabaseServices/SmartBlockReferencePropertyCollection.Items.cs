/*
 * Wraps a native array of smart block reference properties tied to a BlockReference, and exposes
 * it as a read-only ICollection and IEnumerable. Count and the indexer take the element count
 * straight from native memory each time. Items are returned as new SmartBlockReferenceProperty
 * objects holding this collection and a position. The typed CopyTo reaches the checked internal
 * Array overload by way of the explicit ICollection.CopyTo. DeleteUnmanagedObject destroys and
 * frees the native array when the base wrapper lets it go.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbTagBlockReferencePropertyArray")]
    public sealed partial class SmartBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
    {
        internal SmartBlockReferencePropertyCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, BlockReference reference)
            : base(unmanagedPointer, autoDelete)
        {
            // The finally block disposes the base wrapper whenever storing the reference does not
            // finish, so the native pointer is not left behind with a partly built object.
            bool flag = false;
            try
            {
                this.mpRef = reference;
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

        public unsafe void CopyTo(SmartBlockReferenceProperty[] a, int index)
        {
            ((ICollection)this).CopyTo(a, index);
        }

        /// <summary>
        /// Null throws ArgumentNullException and a negative index throws
        /// ArgumentOutOfRangeException. A multi-dimensional array throws ArgumentException, as do
        /// an index not below the length and an index + Count past the end. With Count 4 and index
        /// 1, a length-5 array is filled at slots 1 to 4, while a length-4 array is rejected.
        /// </summary>
        internal unsafe void CopyTo(Array a, int index)
        {
            int count;
            int num;
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            if ((a.Rank == 1) && ((index < a.Length) && ((num = index + this.Count) <= a.Length)))
            {
                count = 0;
                NativeSmartBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                int num3 = *(int*)((byte*)unmanagedObject + 8);
                if (0 < num3)
                {
                    // Each pass re-reads the count from native memory, so the loop bound follows
                    // the native array rather than the value tested before the loop.
                    do
                    {
                        a.SetValue(new SmartBlockReferenceProperty(this, count), count + index);
                        count++;
                        unmanagedObject = this.GetUnmanagedObject();
                        num3 = *(int*)((byte*)unmanagedObject + 8);
                    }
                    while (count < num3);
                }
            }
            else
            {
                throw new ArgumentException();
            }
        }

        void ICollection.CopyTo(Array a, int index)
        {
            this.CopyTo(a, index);
        }

        internal unsafe NativeSmartBlockPropertyArray* GetUnmanagedObject()
        {
            IntPtr unmanagedObject = base.UnmanagedObject;
            return (NativeSmartBlockPropertyArray*)unmanagedObject.ToPointer();
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            NativeSmartBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
            if (unmanagedObject != null)
            {
                // Destruction comes before the memory is freed, and both are skipped when the
                // pointer is null.
                NativeMethods.DestroySmartBlockPropertyArray(unmanagedObject, 0);
                NativeMethods.Delete((void*)unmanagedObject, 0x10);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new SmartBlockReferencePropertyCollectionEnumerator(this);
        }

        public unsafe int Count
        {
            get
            {
                NativeSmartBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                return *(int*)((byte*)unmanagedObject + 8);
            }
        }

        public unsafe SmartBlockReferenceProperty this[int i]
        {
            get
            {
                if (i >= 0)
                {
                    NativeSmartBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                    int num2 = *(int*)((byte*)unmanagedObject + 8);
                    if (i < num2)
                    {
                        // A fresh wrapper is built on every read, so repeated reads of one index
                        // are different objects.
                        return new SmartBlockReferenceProperty(this, i);
                    }
                }
                // Out-of-range indexes, negative or not, throw ArgumentException here.
                throw new ArgumentException();
            }
        }

        [SpecialName]
        internal object get_SyncRoot()
        {
            return null;
        }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool get_IsSynchronized()
        {
            return false;
        }

        object ICollection.SyncRoot => get_SyncRoot();

        bool ICollection.IsSynchronized => get_IsSynchronized();
    }
}
