using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The events of DBObjectEventExtender (DBObjectEventExtender.cs) and the native reactor that raises
    // them: attached to the object with the first handler, released when the last one is removed.
    public partial class DBObjectEventExtender
    {
        public event EventHandler Cancelled { add { m_pCancelledEvent += value; } remove { m_pCancelledEvent -= value; } }
        public event ObjectEventHandler Copied { add { m_pCopiedEvent += value; } remove { m_pCopiedEvent -= value; } }
        public event ObjectErasedEventHandler Erased { add { m_pErasedEvent += value; } remove { m_pErasedEvent -= value; } }
        public event EventHandler Goodbye { add { m_pGoodbyeEvent += value; } remove { m_pGoodbyeEvent -= value; } }
        public event EventHandler Modified { add { m_pModifiedEvent += value; } remove { m_pModifiedEvent -= value; } }
        public event EventHandler ModifiedXData { add { m_pModifiedXDataEvent += value; } remove { m_pModifiedXDataEvent -= value; } }
        public event EventHandler ModifyUndone { add { m_pModifyUndoneEvent += value; } remove { m_pModifyUndoneEvent -= value; } }
        public event ObjectClosedEventHandler ObjectClosed { add { m_pObjectClosedEvent += value; } remove { m_pObjectClosedEvent -= value; } }
        public event EventHandler OpenedForModify { add { m_pOpenedForModifyEvent += value; } remove { m_pOpenedForModifyEvent -= value; } }
        public event EventHandler Reappended { add { m_pReappendedEvent += value; } remove { m_pReappendedEvent -= value; } }
        public event ObjectEventHandler SubObjectModified { add { m_pSubObjectModifiedEvent += value; } remove { m_pSubObjectModifiedEvent -= value; } }
        public event EventHandler Unappended { add { m_pUnappendedEvent += value; } remove { m_pUnappendedEvent -= value; } }

        /// <summary>
        /// Must run after a handler is added. Only the first call attaches a native reactor, and
        /// every later handler shares it.
        /// </summary>
        internal unsafe void OnAdd(DBObject dbObject)
        {
            if (m_pReactor == null)
            {
                // The weak handle lets the reactor reach this extender without keeping it from
                // being collected.
                m_pReactor = Module1.uws(dbObject.GetUnmanagedObject(), GCHandle.ToIntPtr(GCHandle.Alloc(this, GCHandleType.Weak)));
            }
        }

        /// <summary>
        /// Must run after the handler is taken off its field, or the handler just removed still
        /// counts as live.
        /// </summary>
        internal void OnRemove(DBObject dbObject)
        {
            // The reactor is released only when all twelve events are empty. Removing one of
            // several handlers keeps it attached.
            if (m_pCancelledEvent == null && m_pCopiedEvent == null && m_pErasedEvent == null && m_pGoodbyeEvent == null && m_pModifiedEvent == null && m_pModifiedXDataEvent == null && m_pModifyUndoneEvent == null && m_pObjectClosedEvent == null && m_pOpenedForModifyEvent == null && m_pReappendedEvent == null && m_pSubObjectModifiedEvent == null && m_pUnappendedEvent == null)
            {
                uwr();
            }
        }

        /// <summary>
        /// Clearing the field lets a later OnAdd attach a new reactor, and a second call releases
        /// nothing.
        /// </summary>
        private unsafe void uwr()
        {
            if (m_pReactor != null)
            {
                Module1.uwt(m_pReactor);
                m_pReactor = null;
            }
        }
    }
}
