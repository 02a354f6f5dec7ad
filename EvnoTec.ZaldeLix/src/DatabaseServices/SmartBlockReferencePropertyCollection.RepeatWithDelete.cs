/*
 * Wraps a native tag block reference property array as a disposable collection linked to its
 * BlockReference. The base wrapper takes the native pointer and autoDelete flag, and the
 * constructor then stores the reference in mpRef, which keeps it reachable for the collection's
 * lifetime. GetUnmanagedObject reinterprets the stored pointer for DeleteUnmanagedObject, which
 * clears and deletes the array.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbTagBlockReferencePropertyArray")]
    public sealed partial class SmartBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
    {
        internal SmartBlockReferencePropertyCollection(
    System.IntPtr unmanagedPointer,
    bool autoDelete,
    BlockReference reference
    )
    : base(unmanagedPointer, autoDelete)
        {
            // A failure while storing the reference disposes the partly built object first, then
            // the exception propagates unchanged.
            try
            {
                mpRef = reference;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Public CopyTo method, implementing the ICollection interface
        /// </summary>
        public void CopyTo(SmartBlockReferenceProperty[] a, int index)
        {
            ((ICollection)this).CopyTo(a, index);
        }

        internal unsafe ZcDbTagBlockReferencePropArray* GetUnmanagedObject()
        {
            return (ZcDbTagBlockReferencePropArray*)UnmanagedObject.ToPointer();
        }

        protected sealed override unsafe void DeleteUnmanagedObject()
        {
            ZcDbTagBlockReferencePropArray* p = GetUnmanagedObject();
            // The null check lets deletion run on an empty pointer without calling native code;
            // clearing comes before the delete.
            if (p != null)
            {
                ZcDbTagBlockReferencePropArray_clear(p, 0);
                delete(p);
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator positioned before the first item.
            return new SmartBlockReferencePropertyCollectionEnumerator(this);
        }

        internal Object SyncRoot
        {
            get { return null; }
        }

        internal bool IsSynchronized
        {
            get { return false; }
        }
    }
} // namespace EvnoTec.ZaldeLix.DatabaseServices
