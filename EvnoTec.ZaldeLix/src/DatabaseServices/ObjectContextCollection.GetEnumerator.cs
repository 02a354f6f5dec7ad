using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public abstract partial class ObjectContextCollection
    {
        /// <summary>
        /// A new iterator over the contexts, owned by the enumerator.
        /// </summary>
        public virtual unsafe IEnumerator GetEnumerator()
        {
            return new ImpObjectContextCollectionEnumerator((IntPtr)Module1.ObjectContextCollectionNewIterator(GetUnmanagedObject()), true);
        }
    }
}
