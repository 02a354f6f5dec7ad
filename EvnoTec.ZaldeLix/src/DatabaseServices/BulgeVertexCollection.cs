/*
 * Keeps an ordered, growable list of BulgeVertex items on top of CollectionBase. Its typed Add,
 * Insert, Remove, Contains, IndexOf, CopyTo and indexer members all go straight to InnerList. Only
 * values that enter through CollectionBase's own IList members pass the OnValidate type check.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class BulgeVertexCollection : CollectionBase, IList
    {
        public BulgeVertexCollection()
        {
        }

        public BulgeVertex this[int index]
        {
            get
            {
                return (BulgeVertex)base.InnerList[index];
            }
            set
            {
                base.InnerList[index] = value;
            }
        }

        /// <summary>
        /// Returns the zero-based position of the new item, so the first Add on an empty collection
        /// returns 0.
        /// </summary>
        public int Add(BulgeVertex value)
        {
            return base.InnerList.Add(value);
        }

        /// <summary>
        /// Marshals the result as a one-byte value for unmanaged callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(BulgeVertex value)
        {
            return base.InnerList.Contains(value);
        }

        public void CopyTo(BulgeVertex[] array, int index)
        {
            base.InnerList.CopyTo(array, index);
        }

        public int IndexOf(BulgeVertex value)
        {
            return base.InnerList.IndexOf(value);
        }

        public void Insert(int index, BulgeVertex value)
        {
            base.InnerList.Insert(index, value);
        }

        /// <summary>
        /// Rejects anything that is not a BulgeVertex, including null, by throwing
        /// InvalidCastException.
        /// </summary>
        protected override void OnValidate(object value)
        {
            if (!(value is BulgeVertex))
            {
                throw new InvalidCastException();
            }
        }

        public void Remove(BulgeVertex value)
        {
            base.InnerList.Remove(value);
        }

        object IList.this[int index]
        {
            get
            {
                return base.InnerList[index];
            }
            set
            {
                base.InnerList[index] = value;
            }
        }
    }
}
