/*
 * Presents a native graph node array through IList. Typed and untyped CopyTo both end in the
 * explicit ICollection.CopyTo, which reads the count from native memory and fills the target
 * through the class indexer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class GraphNodeCollection : DisposableWrapper, IList
    {
        internal unsafe NativeGraphNodeArray* GetUnmanagedObject()
        {
            IntPtr unmanagedObject = base.UnmanagedObject;
            return (NativeGraphNodeArray*)unmanagedObject.ToPointer();
        }

        internal GraphNodeCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public void CopyTo(GraphNode[] arr, int index)
        {
            ((ICollection)this).CopyTo(arr, index);
        }

        bool IList.IsFixedSize => false;

        bool IList.IsReadOnly => false;

        object IList.this[int index]
        {
            get { return this[index]; }
            // A value that is not a GraphNode throws InvalidCastException here before the typed
            // setter runs.
            set { this[index] = (GraphNode)value; }
        }

        protected bool IsSynchronized => false;

        protected object SyncRoot => null;

        bool ICollection.IsSynchronized => IsSynchronized;

        object ICollection.SyncRoot => SyncRoot;

        /// <summary>
        /// No argument checks are made, so a null array or one too short for index + count fails
        /// inside arr.SetValue. With count 2 and index 1, items go to slots 1 and 2.
        /// </summary>
        unsafe void ICollection.CopyTo(Array arr, int index)
        {
            int count = *(int*)((byte*)GetUnmanagedObject() + 8);
            int num = 0;
            if (num < count)
            {
                do
                {
                    arr.SetValue(this[num], num + index);
                    num++;
                }
                while (num < count);
            }
        }
    }
}
