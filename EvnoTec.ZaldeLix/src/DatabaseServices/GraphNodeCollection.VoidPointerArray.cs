/*
 * Gives GraphNodeCollection its typed view of a native void pointer array and its IList members.
 * The object indexer delegates to the typed indexer, and CopyTo forwards to ICollectionCopyTo.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class GraphNodeCollection : DisposableWrapper, IList
    {
        internal unsafe ZcDbVoidPtrArray* GetUnmanagedObject()
        {
            return (ZcDbVoidPtrArray*)UnmanagedObject.ToPointer();
        }

        internal GraphNodeCollection(System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete) { }

        public void CopyTo(GraphNode[] arr, int index)
        {
            ICollectionCopyTo(arr, index);
        }

        /// <summary>
        /// IsFixedSize and IsReadOnly both report false, so IList consumers treat the list as
        /// growable and writable.
        /// </summary>
        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            // A value that is not a GraphNode fails the cast with InvalidCastException before the
            // typed setter runs.
            set { this[index] = (GraphNode)value; }
        }

        protected bool IsSynchronized
        {
            get { return false; }
        }

        protected object SyncRoot
        {
            get { return null; }
        }

    }
} 
