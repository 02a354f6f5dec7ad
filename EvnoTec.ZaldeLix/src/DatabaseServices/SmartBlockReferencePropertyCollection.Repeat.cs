/*
 * Exposes a native array of tag block reference properties as a disposable, non-generic collection
 * tied to the block reference it belongs to. The constructor records that reference; typed CopyTo,
 * enumeration and the pointer cast all go through this wrapper.
 */
using System;
using System.Collections.Generic;

using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [global::EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbTagBlockReferencePropertyArray")]
    public sealed partial class SmartBlockReferencePropertyCollection : DisposableWrapper, System.Collections.ICollection, System.Collections.IEnumerable
    {
        internal SmartBlockReferencePropertyCollection(global::System.IntPtr unmanagedPointer, bool autoDelete, BlockReference reference)
            : base(unmanagedPointer, autoDelete)
        {
            // The flag stays false if the assignment throws, and the finally block then calls
            // base.Dispose(true) before the exception leaves the constructor.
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

		/// <summary>
		/// Forwards to the ICollection CopyTo, which is shared by typed and untyped callers.
		/// </summary>
		public void CopyTo(SmartBlockReferenceProperty[] array, int index)
		{
			((System.Collections.ICollection)this).CopyTo((System.Array)array, (int)index);
		}
		
		internal unsafe ZcDbTagBlockReferencePropertyArray* GetUnmanagedObject()
        {
            return (ZcDbTagBlockReferencePropertyArray*)UnmanagedObject.ToPointer();
        }
		
		public System.Collections.IEnumerator GetEnumerator()
        {
            return new SmartBlockReferencePropertyCollectionEnumerator(this);
        }
		
		/// <summary>
		/// Null here, with IsSynchronized false, offers no lock object for callers to synchronize
		/// on.
		/// </summary>
		object System.Collections.ICollection.SyncRoot
        {
            get { return null; }
        }
		
		bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }
	}
}
