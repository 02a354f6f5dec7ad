/*
 * Wraps an unmanaged dynamic block reference property array as a managed ICollection, keeping the
 * owning BlockReference alongside the native pointer passed to the DisposableWrapper base.
 * Enumeration goes through an enumerator built on this instance, typed copying goes through the
 * ICollection interface, and GetUnmanagedObject hands the raw typed pointer to native calls.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// This class defines a collection of Dynamic Block Reference 
    /// properties.
    /// </summary>
    [Wrapper("ZcDbDynBlockReferencePropertyArray")]
    public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection
    {
        #region Constructors

        /// <summary>
        /// This constructor is used internal by framework. Do not use it.
        /// For internal framework use only.
        /// </summary>
        internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, bool autoDelete, BlockReference reference)
            : base(unmanagedPointer, autoDelete)
        {
            // Set to true only after the reference is stored; if that step throws, the finally
            // block sees false and calls Dispose, so the wrapper the base constructor built is not
            // left alive.
            var needDispose = false;
            try
            {
                mpRef = reference;
                needDispose = true;
            }
            finally
            {
                if(!needDispose)
                    Dispose();
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Typed overload that forwards to this class's ICollection.CopyTo implementation.
        /// </summary>
        public void CopyTo(DynamicBlockReferenceProperty[] a, int index)
        {
            ((ICollection)this).CopyTo(a, index);
        }
        #endregion

        #region Unmanaged Helpers

        internal unsafe ZcDbDynBlockReferencePropertyArray* GetUnmanagedObject()
        {
            if (null == this)
            {
                return ((ZcDbDynBlockReferencePropertyArray*)0);
            }
            // Reads the pointer held by the base wrapper and reinterprets it as the native array
            // type.
            IntPtr unmanagedPointer = UnmanagedObject;
            return (ZcDbDynBlockReferencePropertyArray*)unmanagedPointer.ToPointer();
        }

        #endregion

        #region IEnumerable

        /// <summary>
        /// Returns an enumerator that iterates through this collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return (IEnumerator)new DynamicBlockReferencePropertyCollectionEnumerator(this);
        }
        #endregion

        #region ICollection
        /// <summary>
        /// No sync object is offered and the collection reports itself unsynchronized, so threads
        /// sharing it must lock on an object of their own.
        /// </summary>
        internal object get_SyncRoot()
        {
            return null;
        }

        internal bool get_IsSynchronized()
        {
            return false;
        }

        #endregion
    }
}
