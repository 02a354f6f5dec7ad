/*
 * Wraps a native array of dynamic block reference properties as an ICollection. The element count
 * is read straight from the native object as an int stored 8 bytes past its start. The indexer
 * checks against that same value and hands out a new DynamicBlockReferenceProperty built from this
 * collection and the index. CopyTo, enumeration and Count all go through these members. Deleting
 * runs the native destructor and then frees the memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    #pragma warning disable 1591

    [Wrapper("ZcDbDynBlockReferencePropertyArray")]
    public sealed partial class DynamicBlockReferencePropertyCollection: DisposableWrapper, ICollection
    {
        unsafe internal ZcDbDynBlockReferencePropertyArray* GetImpObj()
        {
            return (ZcDbDynBlockReferencePropertyArray*) UnmanagedObject.ToPointer();
        }

        #region Constructors
        internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, bool autoDelete, BlockReference reference)
        : base(unmanagedPointer, autoDelete)
        {
            // Holding the BlockReference keeps it reachable for as long as this collection is.
            mpRef = reference;
        }
        #endregion

        #region Overrides
        unsafe protected sealed override void DeleteUnmanagedObject()
        {
            ZcDbDynBlockReferencePropertyArray* pThis = GetImpObj();
            // A null pointer means there is nothing to release; otherwise the native destructor
            // runs before the memory itself is deleted.
            if( pThis != null )
            {
                ImpMethods.delete_ZcDbDynBlockReferencePropertyArray(pThis);
                ImpMethods.delete(pThis);
            }
        }
        #endregion

        #region Properties
        #pragma warning disable 1591
        unsafe public DynamicBlockReferenceProperty this[int index]
        {
            get
            {
                // With a count of 3, indices 0 to 2 pass, while 3 or -1 throw
                // ArgumentOutOfRangeException. Each access builds a new wrapper rather than
                // returning a cached one.
                if( index < 0 || index >= (int) *(int*)((byte*)GetImpObj() + 8) )
                    throw new ArgumentOutOfRangeException();
                return new DynamicBlockReferenceProperty(this, index);
            }
        }

        #endregion        

        #region IList Members
        #pragma warning disable 1591

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            return new DynamicBlockReferencePropertyCollectionEnumerator(this);
        }

        void ICollection.CopyTo(Array arr, int size)
        {
            // The loop runs over Count, writing each element at its index plus the size offset.
            for (int i = 0; i < Count; ++i)
                arr.SetValue(this[i], i + size);
        }

        bool ICollection.IsSynchronized 
        {
            get
            { 
                return false; 
            }
        }
        
        object ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }

        public void CopyTo(DynamicBlockReferenceProperty[] arr, int size)
        {
            // Writes element i to arr[i + size]: size 2 and Count 3 fill arr[2] to arr[4], and a
            // shorter array throws IndexOutOfRangeException.
            for (int i = 0; i < Count; ++i)
                arr[i + size] = this[i];
        }
        
        unsafe public int Count 
        {
            get
            {
                return (int) *(int*)((byte*)GetImpObj() + 8);
            }
        }

        #endregion

        #region Fields
        
        private BlockReference mpRef;

        #endregion
        #pragma warning restore 1591        
    }
    #pragma warning restore 1591
}
