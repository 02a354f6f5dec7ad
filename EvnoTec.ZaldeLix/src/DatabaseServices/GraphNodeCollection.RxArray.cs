/*
 * Presents a native OdRxArray of graph nodes as a non-generic IList. Element reads and writes go
 * through the class's int indexer, with the object indexer casting to GraphNode. Synchronization
 * members report no lock object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class GraphNodeCollection : EvnoTec.ZaldeLix.Runtime.DisposableWrapper, IList
    {
        internal unsafe OdRxArray*   GetUnmanagedObject()     
        {
            return (OdRxArray*)UnmanagedObject.ToPointer();
        }

	    internal GraphNodeCollection(IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
        {
        }

        public void CopyTo(GraphNode[] arr, int index) {
            ICollectionCopyTo(arr, index);
        }

        /// <summary>
        /// IList callers are told the list is neither fixed-size nor read-only.
        /// </summary>
        bool IList.IsFixedSize 
        {
            get 
            {
                return false;
            }
        }

        bool IList.IsReadOnly 
        {
            get 
            {
                return false;
            }
        }

        Object IList.this[Int32 index]
        {
            get
            {
               return this[index];
            }
            set
            {
                // The cast throws InvalidCastException when the value is not a GraphNode.
                this[index] = (GraphNode)value;
            }
        }

        [SpecialName]
        protected bool get_IsSynchronized() 
        {
            return false;
        }

        [SpecialName]
        protected object get_SyncRoot() 
        {
            return null;
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return get_IsSynchronized();
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                return get_SyncRoot();
            }
        }

        unsafe void ICollection.CopyTo(Array arr, int index)
        {   
            // The size field is re-read on each pass. Elements land at arr[index] onward, and
            // SetValue throws as soon as a slot falls outside arr.
            for (int i=0 ; i < GetUnmanagedObject()->size ; i++) 
                arr.SetValue(this[i], i + index);
        }
    }
}
