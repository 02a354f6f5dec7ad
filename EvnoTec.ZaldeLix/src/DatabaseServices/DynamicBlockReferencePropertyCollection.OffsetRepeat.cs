/*
 * Wraps a native array of dynamic block reference properties that belongs to a BlockReference, and
 * gives it ICollection and IEnumerable behaviour. Count and the indexer read the element count
 * from native memory on every call. Items come back as new DynamicBlockReferenceProperty objects
 * that hold this collection and an index, not copied data. Copying runs from the public typed
 * CopyTo through the explicit ICollection.CopyTo into the internal Array overload, which makes all
 * the argument checks. DeleteUnmanagedObject tears the native array down when the base wrapper
 * releases it.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbDynBlockReferencePropertyArray")]
    public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
    {
        internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, BlockReference reference)
            : base(unmanagedPointer, autoDelete)
        {
            // flag turns true only once the reference is stored. If that step throws, the finally
            // block disposes the base wrapper, so the pointer passed in is released instead of
            // being held by a half-built object.
            bool flag = false;
            try
            {
                base.mpRef = reference;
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
        /// The cast sends the call to the explicit ICollection.CopyTo, which forwards to the
        /// internal Array overload below.
        /// </summary>
        public unsafe void CopyTo(DynamicBlockReferenceProperty[] a, int index)
        {
            ((ICollection)this).CopyTo(a, index);
        }

        /// <summary>
        /// A null array throws ArgumentNullException and a negative index throws
        /// ArgumentOutOfRangeException. ArgumentException follows unless the array is
        /// one-dimensional, index is below its length and index + Count fits. For Count 3 and index
        /// 2, a length-5 array takes items at slots 2, 3 and 4, while a length-4 array throws.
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
                NativeDynamicBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                int num3 = *(int*)((byte*)unmanagedObject + 8);
                if (0 < num3)
                {
                    // The count is read again from native memory after each item, so the loop
                    // stops at the current count rather than the one checked above.
                    do
                    {
                        a.SetValue(new DynamicBlockReferenceProperty(this, count), count + index);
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

        internal unsafe NativeDynamicBlockPropertyArray* GetUnmanagedObject()
        {
            IntPtr unmanagedObject = base.UnmanagedObject;
            return (NativeDynamicBlockPropertyArray*)unmanagedObject.ToPointer();
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            NativeDynamicBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
            if (unmanagedObject != null)
            {
                // The native array is destroyed before its memory is freed. A null pointer skips
                // both calls.
                NativeMethods.DestroyDynamicBlockPropertyArray(unmanagedObject, 0);
                NativeMethods.Delete((void*)unmanagedObject, 0x10);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new DynamicBlockReferencePropertyCollectionEnumerator(this);
        }

        public unsafe int Count
        {
            get
            {
                NativeDynamicBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                return *(int*)((byte*)unmanagedObject + 8);
            }
        }

        public unsafe DynamicBlockReferenceProperty this[int i]
        {
            get
            {
                if (i >= 0)
                {
                    NativeDynamicBlockPropertyArray* unmanagedObject = this.GetUnmanagedObject();
                    int num2 = *(int*)((byte*)unmanagedObject + 8);
                    if (i < num2)
                    {
                        // Each successful read builds a new wrapper, so two reads of the same
                        // index give two distinct objects.
                        return new DynamicBlockReferenceProperty(this, i);
                    }
                }
                // A negative index and one at or past the count both end here with
                // ArgumentException, not ArgumentOutOfRangeException.
                throw new ArgumentException();
            }
        }

        [SpecialName]
        internal object get_SyncRoot()
        {
            // SyncRoot is null and IsSynchronized is false, so ICollection callers get no object
            // to lock on.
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
