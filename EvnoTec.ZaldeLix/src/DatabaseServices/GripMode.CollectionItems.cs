using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class GripModeCollection
    {
        /// <summary>
        /// Only the writing members check this, so reads still work on a read-only collection.
        /// </summary>
        private void ThrowIfReadOnly()
        {
            if (m_readOnly)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Counts only the managed list, which is the list every member here reads and writes.
        /// </summary>
        public int Count => m_newItems.Count;

        public void Add(GripMode item)
        {
            ThrowIfReadOnly();
            m_newItems.Add(item);
        }

        public bool Contains(GripMode item) => m_newItems.Contains(item);

        public void CopyTo(GripMode[] array, int arrayIndex) => m_newItems.CopyTo(array, arrayIndex);

        public bool Remove(GripMode item)
        {
            ThrowIfReadOnly();
            return m_newItems.Remove(item);
        }
    }
}
