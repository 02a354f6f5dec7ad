/*
 * Exposes a native dynamic block reference property array as a disposable managed collection tied
 * to a BlockReference. The constructor hands the native pointer and autoDelete flag to
 * DisposableWrapper, then records the owning reference. DeleteUnmanagedObject empties and frees
 * the native array through the typed pointer from GetUnmanagedObject. Enumeration uses a fresh
 * DynamicBlockReferencePropertyCollectionEnumerator bound to this instance.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbDynBlockReferencePropertyArray")]
    public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
    {
        internal DynamicBlockReferencePropertyCollection(
            System.IntPtr unmanagedPointer,
            bool autoDelete,
            BlockReference reference
        )
         : base(unmanagedPointer, autoDelete)
        {
            // If recording the reference throws, Dispose runs on the half-built wrapper, whose
            // base already holds the native pointer, and the bare throw rethrows with the original
            // stack trace.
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
        public void CopyTo(DynamicBlockReferenceProperty[] a, int index)
        {
            ((ICollection)this).CopyTo(a, index);
        }

        internal unsafe ZcDbDynBlockReferencePropArray* GetUnmanagedObject()
        {
            return (ZcDbDynBlockReferencePropArray*)UnmanagedObject.ToPointer();
        }

        protected sealed override unsafe void DeleteUnmanagedObject()
        {
            ZcDbDynBlockReferencePropArray* p = GetUnmanagedObject();
            // A null pointer skips both native calls; otherwise the array is cleared before its
            // storage is deleted.
            if (p != null)
            {
                ZcDbDynBlockReferencePropArray_clear(p, 0);
                delete(p);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new DynamicBlockReferencePropertyCollectionEnumerator(this);
        }

        internal Object SyncRoot
        {
            get { return null; }
        }

        internal bool IsSynchronized
        {
            get { return false; }
        }
    } // public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
} // namespace EvnoTec.ZaldeLix.DatabaseServices
