/*
 * Exposes a native ZcDbDimDataPtrArray as a non-generic ICollection of DynamicDimensionData,
 * reading items through Count and the indexer. The enumerator keeps a position that starts at -1,
 * so MoveNext must be called before Current. Copying walks the same indexer into a target array.
 */
using System;
using System.Collections;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- DynamicDimensionDataCollection.cs : Declaration of the DynamicDimensionDataCollection Collection
    //-----------------------------------------------------------------------------
    public sealed partial class DynamicDimensionDataCollection : DisposableWrapper,ICollection
    {
        internal unsafe ZcDbDimDataPtrArray* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbDimDataPtrArray*)UnmanagedObject.ToPointer();
        }
        //----- Returns an enumerator (type-safe)
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DynamicDimensionDataCollectionEnumerator(this);
        }
		/// <summary>
		/// Copies items 0 to Count-1 in order, starting at position index of arr; for example,
		/// Count 3 and index 2 fill arr[2], arr[3] and arr[4]. Array.SetValue throws if arr is too
		/// short or its element type does not fit.
		/// </summary>
		void ICollection.CopyTo(System.Array arr, int index)
        {
            int count = Count;
            for (int item = 0; item < count; item++)
            {
                arr.SetValue(this[item], index++);
            }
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
        /// <summary>
        /// Typed overload that forwards to the ICollection copy, so the same bounds rules apply.
        /// </summary>
        public void CopyTo(DynamicDimensionData[] arr, int index)
        {
            ((ICollection)this).CopyTo(arr, index);
        }
    };
    //-----------------------------------------------------------------------------
    //----- DynamicDimensionDataCollectionEnumerator.cs
    //-----------------------------------------------------------------------------
    internal class DynamicDimensionDataCollectionEnumerator : IEnumerator
    {
        DynamicDimensionDataCollection m_col;
        int m_i;
        //----- Create from collection.
        protected internal DynamicDimensionDataCollectionEnumerator(DynamicDimensionDataCollection collection)
        {
            m_col = collection;
            // Starting at -1 places the enumerator before the first item, as IEnumerator requires.
            m_i = -1;
        }
        public virtual bool MoveNext()
        {
            // Count is read on every step, so the end follows the collection's current size.
            m_i++; return m_i<m_col.Count;
        }
        public virtual void Reset()
        {
            m_i = -1;
        }
        public virtual object Current
        {
            get
            {
                int iIndex = m_i;
                // Before the first MoveNext, or after MoveNext has returned false, the index is
                // outside 0 to Count-1, and Current throws InvalidOperationException.
                if (iIndex >= 0 && iIndex < m_col.Count)
                    return (object)m_col[iIndex];
                else
                    throw new System.InvalidOperationException();
            }
        }
    }
}
