using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The position and current context of ObjectContextCollectionEnumerator
    // (ObjectContextCollectionEnumerator.cs) over the native iterator, which starts on the first
    // context.
    public partial class ObjectContextCollectionEnumerator
    {
        internal ObjectContextCollectionEnumerator(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
            m_bBeforeFirst = true;
        }

        public virtual unsafe bool MoveNext()
        {
            if (m_bBeforeFirst)
            {
                m_bBeforeFirst = false;
            }
            else
            {
                Module1.ObjectContextIteratorNext(GetUnmanagedObject());
            }
            return !Module1.ObjectContextIteratorDone(GetUnmanagedObject());
        }

        public virtual unsafe void Reset()
        {
            m_bBeforeFirst = true;
            Module1.ObjectContextIteratorStart(GetUnmanagedObject());
        }

        /// <summary>
        /// The context the iterator sits on, wrapped without taking ownership.
        /// </summary>
        public virtual unsafe ObjectContext Current => (ObjectContext)Runtime.RXObject.Create((IntPtr)Module1.ObjectContextIteratorGetContext(GetUnmanagedObject()), false);
    }
}
