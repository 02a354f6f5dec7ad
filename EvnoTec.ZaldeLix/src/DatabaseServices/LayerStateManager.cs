/*
 * Wraps a native layer state manager and exposes eleven notification events to managed code. Each
 * event keeps its subscribers in its own multicast delegate field, which the event's add and
 * remove accessors combine or shrink. After every add the accessor calls reactorAddRef, and after
 * every remove it calls reactorRelease, each with a bit flag that belongs to that event alone,
 * running from 2 up to 0x800. Those accessors are the only code here that makes these calls, so
 * the flag calls follow subscriptions one for one. GetUnmanagedObject hands out the native manager
 * pointer for the wrapper.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Windows;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using Microsoft.VisualBasic;
    using System.Runtime.InteropServices;

    [Wrapper("ZcDbLayerStateManager")]
    public sealed partial class LayerStateManager : RXObject
    {
        /// <summary>
        /// Native reactor shared by all the events below; it is counted by the bit flags given to
        /// reactorAddRef and reactorRelease.
        /// </summary>
        private unsafe LayerStateManagerReactorImpl* m_pReactor;
        /// <summary>
        /// Each event has its own delegate field and its own bit flag, so adding an event needs a
        /// new unused power of two.
        /// </summary>
        public LayerStateEventHandler m_pAbortLayerStateDelete;
        /// <summary>
        /// The three rename events (abort rename, renamed and to be renamed) use the rename handler
        /// type, the deleted event uses its own handler type, and the other seven events share
        /// LayerStateEventHandler.
        /// </summary>
        public LayerStateRenameEventHandler m_pAbortLayerStateRename;
        public LayerStateEventHandler m_pAbortLayerStateRestore;
        public LayerStateEventHandler m_pLayerStateCompareFailed;
        public LayerStateEventHandler m_pLayerStateCreated;
        public LayerStateDeletedEventHandler m_pLayerStateDeleted;
        public LayerStateRenameEventHandler m_pLayerStateRenamed;
        public LayerStateEventHandler m_pLayerStateRestored;
        public LayerStateEventHandler m_pLayerStateToBeDeleted;
        public LayerStateRenameEventHandler m_pLayerStateToBeRenamed;
        public LayerStateEventHandler m_pLayerStateToBeRestored;

        /// <summary>
        /// Returns null when the wrapper compares equal to null through the DisposableWrapper
        /// comparison; otherwise it reinterprets the stored pointer as the manager type without
        /// checking the native object's type.
        /// </summary>
        internal unsafe ZcDbLayerStateManager* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbLayerStateManager*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Passes autoDelete through unchanged, so the caller decides who frees the native manager;
        /// the constructor does nothing about the reactor or the events.
        /// </summary>
        internal LayerStateManager(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Subscribing the same handler twice puts it in the list twice and calls reactorAddRef(2)
        /// twice; each Delegate.Remove takes out one occurrence, so two removes are needed to bring
        /// both back into balance.
        /// </summary>
        public event LayerStateEventHandler AbortLayerStateDelete
        {
            add
            {
                this.m_pAbortLayerStateDelete = (LayerStateEventHandler) Delegate.Combine(this.m_pAbortLayerStateDelete, value);
                // Each add must be paired with a remove using the same flag so the native reactor
                // count stays balanced.
                this.reactorAddRef(2L);
            }
            remove
            {
                this.m_pAbortLayerStateDelete = (LayerStateEventHandler) Delegate.Remove(this.m_pAbortLayerStateDelete, value);
                // Runs even when the handler was not subscribed, since Delegate.Remove leaves the
                // list unchanged without telling the caller.
                this.reactorRelease(2L);
            }
        }

        public event LayerStateRenameEventHandler AbortLayerStateRename
        {
            add
            {
                this.m_pAbortLayerStateRename = (LayerStateRenameEventHandler) Delegate.Combine(this.m_pAbortLayerStateRename, value);
                // A null handler still reaches this call, because Delegate.Combine returns the
                // existing list unchanged for a null value and nothing here skips the flag call.
                this.reactorAddRef(4L);
            }
            remove
            {
                this.m_pAbortLayerStateRename = (LayerStateRenameEventHandler) Delegate.Remove(this.m_pAbortLayerStateRename, value);
                this.reactorRelease(4L);
            }
        }

        public event LayerStateEventHandler AbortLayerStateRestore
        {
            add
            {
                this.m_pAbortLayerStateRestore = (LayerStateEventHandler) Delegate.Combine(this.m_pAbortLayerStateRestore, value);
                this.reactorAddRef(8L);
            }
            remove
            {
                this.m_pAbortLayerStateRestore = (LayerStateEventHandler) Delegate.Remove(this.m_pAbortLayerStateRestore, value);
                this.reactorRelease(8L);
            }
        }

        /// <summary>
        /// Flag 16 appears only in this event's add and remove; no other event uses it.
        /// </summary>
        public event LayerStateEventHandler LayerStateCompareFailed
        {
            add
            {
                this.m_pLayerStateCompareFailed = (LayerStateEventHandler) Delegate.Combine(this.m_pLayerStateCompareFailed, value);
                this.reactorAddRef(16L);
            }
            remove
            {
                this.m_pLayerStateCompareFailed = (LayerStateEventHandler) Delegate.Remove(this.m_pLayerStateCompareFailed, value);
                this.reactorRelease(16L);
            }
        }

        public event LayerStateEventHandler LayerStateCreated
        {
            add
            {
                this.m_pLayerStateCreated = (LayerStateEventHandler) Delegate.Combine(this.m_pLayerStateCreated, value);
                // Flags continue as powers of two: 2, 4, 8, 16, then 0x20 (32) up to 0x800 (2048),
                // one bit per event.
                this.reactorAddRef(0x20L);
            }
            remove
            {
                this.m_pLayerStateCreated = (LayerStateEventHandler) Delegate.Remove(this.m_pLayerStateCreated, value);
                this.reactorRelease(0x20L);
            }
        }

        public event LayerStateDeletedEventHandler LayerStateDeleted
        {
            add
            {
                // Deleted subscribers get the LayerStateDeletedEventHandler signature, which
                // differs from the to-be-deleted event that uses flag 0x200.
                this.m_pLayerStateDeleted = (LayerStateDeletedEventHandler) Delegate.Combine(this.m_pLayerStateDeleted, value);
                this.reactorAddRef(0x40L);
            }
            remove
            {
                this.m_pLayerStateDeleted = (LayerStateDeletedEventHandler) Delegate.Remove(this.m_pLayerStateDeleted, value);
                this.reactorRelease(0x40L);
            }
        }

        /// <summary>
        /// The renamed, abort rename and to-be-renamed events share one handler type but keep
        /// separate fields and flags: 0x80, 4 and 0x400.
        /// </summary>
        public event LayerStateRenameEventHandler LayerStateRenamed
        {
            add
            {
                this.m_pLayerStateRenamed = (LayerStateRenameEventHandler) Delegate.Combine(this.m_pLayerStateRenamed, value);
                this.reactorAddRef(0x80L);
            }
            remove
            {
                this.m_pLayerStateRenamed = (LayerStateRenameEventHandler) Delegate.Remove(this.m_pLayerStateRenamed, value);
                this.reactorRelease(0x80L);
            }
        }

        public event LayerStateEventHandler LayerStateRestored
        {
            add
            {
                // Example: subscribing one handler to both restored and to-be-restored calls
                // reactorAddRef with 0x100 and then 0x800, and removing both calls reactorRelease
                // with the same two values.
                this.m_pLayerStateRestored = (LayerStateEventHandler) Delegate.Combine(this.m_pLayerStateRestored, value);
                this.reactorAddRef(0x100L);
            }
            remove
            {
                this.m_pLayerStateRestored = (LayerStateEventHandler) Delegate.Remove(this.m_pLayerStateRestored, value);
                this.reactorRelease(0x100L);
            }
        }

        public event LayerStateEventHandler LayerStateToBeDeleted
        {
            add
            {
                this.m_pLayerStateToBeDeleted = (LayerStateEventHandler) Delegate.Combine(this.m_pLayerStateToBeDeleted, value);
                this.reactorAddRef(0x200L);
            }
            remove
            {
                this.m_pLayerStateToBeDeleted = (LayerStateEventHandler) Delegate.Remove(this.m_pLayerStateToBeDeleted, value);
                this.reactorRelease(0x200L);
            }
        }

        public event LayerStateRenameEventHandler LayerStateToBeRenamed
        {
            add
            {
                this.m_pLayerStateToBeRenamed = (LayerStateRenameEventHandler) Delegate.Combine(this.m_pLayerStateToBeRenamed, value);
                this.reactorAddRef(0x400L);
            }
            remove
            {
                this.m_pLayerStateToBeRenamed = (LayerStateRenameEventHandler) Delegate.Remove(this.m_pLayerStateToBeRenamed, value);
                this.reactorRelease(0x400L);
            }
        }

        public event LayerStateEventHandler LayerStateToBeRestored
        {
            add
            {
                this.m_pLayerStateToBeRestored = (LayerStateEventHandler) Delegate.Combine(this.m_pLayerStateToBeRestored, value);
                // 0x800 is the highest bit used here, so the next event would take 0x1000.
                this.reactorAddRef(0x800L);
            }
            remove
            {
                // When the last handler goes, Delegate.Remove leaves the field null, which is the
                // same state it was in before any subscription.
                this.m_pLayerStateToBeRestored = (LayerStateEventHandler) Delegate.Remove(this.m_pLayerStateToBeRestored, value);
                this.reactorRelease(0x800L);
            }
        }
    }
}
