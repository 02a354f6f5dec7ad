/*
 * Live ICollection view over the elements of one MlineStyle. It stores only the owning style, so
 * Count and RemoveAt query or change the native style on each call. Copying and enumeration read
 * elements one index at a time through the indexer.
 */
using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class MlineStyleElementCollection : ICollection
    {
        private MlineStyle m_style;

        internal MlineStyleElementCollection(MlineStyle style)
        {
            m_style = style;
        }

        public void CopyTo(MlineStyleElement[] arr, int index)
        {
            ((ICollection)this).CopyTo(arr, index);
        }
        public MlineStyleElementCollectionEnumerator GetEnumerator()
        {
            return new MlineStyleElementCollectionEnumerator(this);
        }
        /// <summary>
        /// Count is read once, then element i is written to arr[i + index]. With three elements and
        /// index 2 they land in slots 2, 3 and 4, so the array must have room for them.
        /// </summary>
        void ICollection.CopyTo(Array arr, int index)
        {
            int cnt = this.Count;
            for (int i = 0; i < cnt; i++)
            {
                MlineStyleElement current = this[i];
                arr.SetValue(current, i + index);
            }
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        public unsafe void RemoveAt(int index)
        {
            MlineStyle.NativeRemoveElementAt(this.m_style.GetUnmanagedObject(), index);
        }

        public unsafe int Count
        {
            get
            { return MlineStyle.NativeElementCount(this.m_style.GetUnmanagedObject()); }
        }

        bool ICollection.IsSynchronized
        {
            get
            { return false; }
        }
        object ICollection.SyncRoot
        {
            get
            { return null; }
        }
    }
}
