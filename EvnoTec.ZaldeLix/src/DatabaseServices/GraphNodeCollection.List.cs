/*
 * Presents a native GraphNode array as a mutable IList. Count reads an int stored 8 bytes into the
 * native object. The non-generic IList members cast to GraphNode and forward to the typed members,
 * and removal goes through the native remove call. Teardown empties the array with Clear before
 * running the native cleanup and freeing the memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class GraphNodeCollection : DisposableWrapper, IList
    {
        unsafe protected sealed override void DeleteUnmanagedObject()
        {
            Clear();
            ZcDbArray_GraphNode_* pThis = GetImpObj();
            if( pThis != null )
            {
                ImpMethods.ZcDbArray_GraphNode_n(pThis);
                ImpMethods.delete(pThis);
            }
        }
        
        unsafe internal ZcDbArray_GraphNode_* GetImpObj()
        {
            return (ZcDbArray_GraphNode_*) UnmanagedObject.ToPointer();
        }

        internal GraphNodeCollection(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        
        // IList Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            return new GraphNodeEnumerator(this);
        }

        void ICollection.CopyTo(Array arr, int size)
        {
            // Walks Count elements, writing each one at its position plus the start offset.
            for( int i = 0; i < Count; ++i )
                arr.SetValue(this[i], i + size);
        }

        bool ICollection.IsSynchronized 
        {
            get { return false; }
        }
        
        object ICollection.SyncRoot
        {
            get        
            {
                return null;
            }
        }

        public void CopyTo(GraphNode[] arr, int size)
        {
            // Copies Count elements into arr starting at index size; a too-short array throws
            // IndexOutOfRangeException partway through, after some elements have been written.
            for( int i = 0; i < Count; ++i )
                arr[i + size] = this[i];
        }
        
        unsafe public int Count 
        {
            get
            {
                return *(int*)((byte*)GetImpObj() + 8);
            }
        }

        /// <summary>
        /// Each explicit IList member casts its argument, so a non-null value that is not a
        /// GraphNode throws InvalidCastException.
        /// </summary>
        int IList.Add(object value)
        {
            return Add((GraphNode) value);
        }

        bool IList.Contains(object value)
        {
            return Contains((GraphNode) value);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((GraphNode) value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (GraphNode) value);
        }

        void IList.Remove(object value)
        {
            Remove((GraphNode) value);
        }

        /// <summary>
        /// Both flags are false, so callers of the non-generic IList may add, insert and remove
        /// elements.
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
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (GraphNode) value;
            }
        }

        unsafe public void RemoveAt(int index)
        {
            ImpMethods.ZcDbArray_GraphNode__remove(GetImpObj(), index);
        }

        unsafe public void Clear()
        {
            ZcDbArray_GraphNode_* pThis = GetImpObj();
            // Removes from the last index down, so each index still names an element when it is
            // removed. The count is read only once: with 3 elements, the removals happen at 2, 1,
            // then 0.
            for( int i = *(int*)((byte*)pThis + 8) - 1; i >= 0; --i )
                ImpMethods.ZcDbArray_GraphNode__remove(pThis, i);
        }
    }
}
