/*
 * Presents a native ZcDbGripDataPtrArray as an ICollection<GripData> with a read-only flag,
 * enumerating items through Count and the indexer. ThrowIfReadOnly raises NotSupportedException
 * whenever the flag is set. The nested Enumerator starts before the first item and moves forward
 * one index on each MoveNext.
 */
using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- GripDataCollection.cs : Declaration of the GripDataCollection Collection
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbGripDataPtrArray")]
    public sealed partial class GripDataCollection : DisposableWrapper, ICollection<GripData>
    {
        bool m_readOnly;
        void ThrowIfReadOnly()
        {
            if (m_readOnly)
                throw new System.NotSupportedException();
        }
        internal unsafe ZcDbGripDataPtrArray* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbGripDataPtrArray*)UnmanagedObject.ToPointer();
        }
        //----- Returns an enumerator (type-safe)
        public System.Collections.Generic.IEnumerator<GripData> GetEnumerator()
        {
            return new Enumerator(this);
        }
        //----- Returns an enumerator (not type-safe)
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator is the same typed Enumerator, so both forms of foreach
            // walk the items identically.
            return GetEnumerator();
        }
        //----- Whether the collection is read only
        public bool IsReadOnly
        {
            get
            {
                return m_readOnly;
            }
        }
        //-----------------------------------------------------------------------------
        //----- Enumerator, a concrete type
        //-----------------------------------------------------------------------------
        class Enumerator : System.Collections.Generic.IEnumerator<GripData>
        {
            GripDataCollection m_col;
            int m_i;
            //----- Create from collection.
            public Enumerator(GripDataCollection col)
            {
                m_col = col;
                // -1 puts the position before the first item, so Current is meaningful only after
                // MoveNext has returned true.
                m_i = -1;
            }
            public virtual bool MoveNext()
            {
                // Count is read again on each step. For Count 2, MoveNext returns true, then true,
                // then false with m_i at 2.
                m_i++; return m_i < m_col.Count;
            }
            public virtual void Reset()
            {
                m_i = -1;
            }
            public virtual GripData Current
            {
                // Reads the indexer at m_i directly, with no range check of its own, unlike the
                // non-generic collection's enumerator.
                get { return m_col[m_i]; }
            }
            object System.Collections.IEnumerator.Current
            {
                get { return m_col[m_i]; }
            }
            protected virtual void Dispose(bool disposing)
            {
            }
            /// <summary>
            /// The enumerator holds only a reference to the collection and an index, so
            /// Dispose(true) has nothing to release.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    };
}
