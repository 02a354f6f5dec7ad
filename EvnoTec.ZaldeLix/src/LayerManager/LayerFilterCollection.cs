using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.LayerManager
{
    /// <summary>
    /// The filters nested in a layer filter, read from the native parent; each filter is wrapped
    /// without taking ownership (the parent keeps it).
    /// </summary>
    public sealed class LayerFilterCollection : IEnumerable
    {
        private readonly LayerFilter m_parent;

        internal LayerFilterCollection(LayerFilter parent)
        {
            m_parent = parent;
        }

        public unsafe int Count => Module1.LayerFilterNestedCount(m_parent.GetUnmanagedObject());

        public unsafe LayerFilter this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return new LayerFilter((IntPtr)Module1.LayerFilterNestedAt(m_parent.GetUnmanagedObject(), index), false);
            }
        }

        public IEnumerator GetEnumerator() => new LayerFilterCollectionEnumerator(this);
    }
}
