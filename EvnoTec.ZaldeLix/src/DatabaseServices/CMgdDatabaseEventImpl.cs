using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Holds the handlers of a native database's events: one instance per native database, created on
    /// the first subscription; the two static events are shared by every database.
    /// </summary>
    internal sealed class CMgdDatabaseEventImpl
    {
        /// <summary>
        /// These two static handlers are shared by every database and have no add or remove pair
        /// here.
        /// </summary>
        internal static EventHandler m_pDatabaseConstructedEvent;
        internal static EventHandler m_pXrefAttachAbortedEvent;
        /// <summary>
        /// Keyed by the native database's address, so every lookup with the same pointer returns
        /// the same instance and sees the same handlers.
        /// </summary>
        private static readonly Dictionary<IntPtr, CMgdDatabaseEventImpl> s_impls = new Dictionary<IntPtr, CMgdDatabaseEventImpl>();

        internal static unsafe CMgdDatabaseEventImpl GetOrCreateEventImpl(ZcDbDatabase* database)
        {
            // A null database gets no entry and no instance.
            if (database == null)
            {
                return null;
            }
            CMgdDatabaseEventImpl impl;
            // An instance is created only on the first request for a database, never replaced
            // afterwards.
            if (!s_impls.TryGetValue((IntPtr)database, out impl))
            {
                impl = new CMgdDatabaseEventImpl();
                s_impls.Add((IntPtr)database, impl);
            }
            return impl;
        }

        private EventHandler m_AbortDxfIn;
        /// <summary>
        /// Combine with a null field returns the added handler itself, and Remove of the last
        /// handler returns null, so an empty event is always a null field. Adding the same handler
        /// twice makes it run twice; each remove takes off its last occurrence, and removing a
        /// handler that was never added leaves the field unchanged. The cast back always holds,
        /// because both operands share the field's delegate type. Combine and Remove build a new
        /// delegate, so a copy of the field taken before a change keeps the old list. Every pair
        /// below follows this same pattern.
        /// </summary>
        internal void add_AbortDxfIn(EventHandler value) { m_AbortDxfIn = (EventHandler)Delegate.Combine(m_AbortDxfIn, value); }
        internal void remove_AbortDxfIn(EventHandler value) { m_AbortDxfIn = (EventHandler)Delegate.Remove(m_AbortDxfIn, value); }

        private EventHandler m_AbortDxfOut;
        internal void add_AbortDxfOut(EventHandler value) { m_AbortDxfOut = (EventHandler)Delegate.Combine(m_AbortDxfOut, value); }
        internal void remove_AbortDxfOut(EventHandler value) { m_AbortDxfOut = (EventHandler)Delegate.Remove(m_AbortDxfOut, value); }

        private EventHandler m_AbortSave;
        internal void add_AbortSave(EventHandler value) { m_AbortSave = (EventHandler)Delegate.Combine(m_AbortSave, value); }
        internal void remove_AbortSave(EventHandler value) { m_AbortSave = (EventHandler)Delegate.Remove(m_AbortSave, value); }

        /// <summary>
        /// BeginDeepClone, BeginDeepCloneTranslation, InsertMappingAvailable and
        /// WblockMappingAvailable share IdMappingEventHandler, so one method can be added to all
        /// four.
        /// </summary>
        private IdMappingEventHandler m_BeginDeepClone;
        internal void add_BeginDeepClone(IdMappingEventHandler value) { m_BeginDeepClone = (IdMappingEventHandler)Delegate.Combine(m_BeginDeepClone, value); }
        internal void remove_BeginDeepClone(IdMappingEventHandler value) { m_BeginDeepClone = (IdMappingEventHandler)Delegate.Remove(m_BeginDeepClone, value); }

        private IdMappingEventHandler m_BeginDeepCloneTranslation;
        internal void add_BeginDeepCloneTranslation(IdMappingEventHandler value) { m_BeginDeepCloneTranslation = (IdMappingEventHandler)Delegate.Combine(m_BeginDeepCloneTranslation, value); }
        internal void remove_BeginDeepCloneTranslation(IdMappingEventHandler value) { m_BeginDeepCloneTranslation = (IdMappingEventHandler)Delegate.Remove(m_BeginDeepCloneTranslation, value); }

        private EventHandler m_BeginDxfIn;
        internal void add_BeginDxfIn(EventHandler value) { m_BeginDxfIn = (EventHandler)Delegate.Combine(m_BeginDxfIn, value); }
        internal void remove_BeginDxfIn(EventHandler value) { m_BeginDxfIn = (EventHandler)Delegate.Remove(m_BeginDxfIn, value); }

        private EventHandler m_BeginDxfOut;
        internal void add_BeginDxfOut(EventHandler value) { m_BeginDxfOut = (EventHandler)Delegate.Combine(m_BeginDxfOut, value); }
        internal void remove_BeginDxfOut(EventHandler value) { m_BeginDxfOut = (EventHandler)Delegate.Remove(m_BeginDxfOut, value); }

        private BeginInsertEventHandler m_BeginInsert;
        internal void add_BeginInsert(BeginInsertEventHandler value) { m_BeginInsert = (BeginInsertEventHandler)Delegate.Combine(m_BeginInsert, value); }
        internal void remove_BeginInsert(BeginInsertEventHandler value) { m_BeginInsert = (BeginInsertEventHandler)Delegate.Remove(m_BeginInsert, value); }

        /// <summary>
        /// BeginSave, DwgFileOpened and SaveComplete share DatabaseIOEventHandler.
        /// </summary>
        private DatabaseIOEventHandler m_BeginSave;
        internal void add_BeginSave(DatabaseIOEventHandler value) { m_BeginSave = (DatabaseIOEventHandler)Delegate.Combine(m_BeginSave, value); }
        internal void remove_BeginSave(DatabaseIOEventHandler value) { m_BeginSave = (DatabaseIOEventHandler)Delegate.Remove(m_BeginSave, value); }

        private BeginWblockBlockEventHandler m_BeginWblockBlock;
        internal void add_BeginWblockBlock(BeginWblockBlockEventHandler value) { m_BeginWblockBlock = (BeginWblockBlockEventHandler)Delegate.Combine(m_BeginWblockBlock, value); }
        internal void remove_BeginWblockBlock(BeginWblockBlockEventHandler value) { m_BeginWblockBlock = (BeginWblockBlockEventHandler)Delegate.Remove(m_BeginWblockBlock, value); }

        private BeginWblockEntireDatabaseEventHandler m_BeginWblockEntireDatabase;
        internal void add_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value) { m_BeginWblockEntireDatabase = (BeginWblockEntireDatabaseEventHandler)Delegate.Combine(m_BeginWblockEntireDatabase, value); }
        internal void remove_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value) { m_BeginWblockEntireDatabase = (BeginWblockEntireDatabaseEventHandler)Delegate.Remove(m_BeginWblockEntireDatabase, value); }

        private BeginWblockObjectsEventHandler m_BeginWblockObjects;
        internal void add_BeginWblockObjects(BeginWblockObjectsEventHandler value) { m_BeginWblockObjects = (BeginWblockObjectsEventHandler)Delegate.Combine(m_BeginWblockObjects, value); }
        internal void remove_BeginWblockObjects(BeginWblockObjectsEventHandler value) { m_BeginWblockObjects = (BeginWblockObjectsEventHandler)Delegate.Remove(m_BeginWblockObjects, value); }

        private BeginWblockSelectedObjectsEventHandler m_BeginWblockSelectedObjects;
        internal void add_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value) { m_BeginWblockSelectedObjects = (BeginWblockSelectedObjectsEventHandler)Delegate.Combine(m_BeginWblockSelectedObjects, value); }
        internal void remove_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value) { m_BeginWblockSelectedObjects = (BeginWblockSelectedObjectsEventHandler)Delegate.Remove(m_BeginWblockSelectedObjects, value); }

        private EventHandler m_DatabaseToBeDestroyed;
        internal void add_DatabaseToBeDestroyed(EventHandler value) { m_DatabaseToBeDestroyed = (EventHandler)Delegate.Combine(m_DatabaseToBeDestroyed, value); }
        internal void remove_DatabaseToBeDestroyed(EventHandler value) { m_DatabaseToBeDestroyed = (EventHandler)Delegate.Remove(m_DatabaseToBeDestroyed, value); }

        private EventHandler m_DeepCloneAborted;
        internal void add_DeepCloneAborted(EventHandler value) { m_DeepCloneAborted = (EventHandler)Delegate.Combine(m_DeepCloneAborted, value); }
        internal void remove_DeepCloneAborted(EventHandler value) { m_DeepCloneAborted = (EventHandler)Delegate.Remove(m_DeepCloneAborted, value); }

        private EventHandler m_DeepCloneEnded;
        internal void add_DeepCloneEnded(EventHandler value) { m_DeepCloneEnded = (EventHandler)Delegate.Combine(m_DeepCloneEnded, value); }
        internal void remove_DeepCloneEnded(EventHandler value) { m_DeepCloneEnded = (EventHandler)Delegate.Remove(m_DeepCloneEnded, value); }

        /// <summary>
        /// Disposed is one of this database's own handlers, apart from the shared static ones
        /// above.
        /// </summary>
        private EventHandler m_Disposed;
        internal void add_Disposed(EventHandler value) { m_Disposed = (EventHandler)Delegate.Combine(m_Disposed, value); }
        internal void remove_Disposed(EventHandler value) { m_Disposed = (EventHandler)Delegate.Remove(m_Disposed, value); }

        private DatabaseIOEventHandler m_DwgFileOpened;
        internal void add_DwgFileOpened(DatabaseIOEventHandler value) { m_DwgFileOpened = (DatabaseIOEventHandler)Delegate.Combine(m_DwgFileOpened, value); }
        internal void remove_DwgFileOpened(DatabaseIOEventHandler value) { m_DwgFileOpened = (DatabaseIOEventHandler)Delegate.Remove(m_DwgFileOpened, value); }

        private EventHandler m_DxfInComplete;
        internal void add_DxfInComplete(EventHandler value) { m_DxfInComplete = (EventHandler)Delegate.Combine(m_DxfInComplete, value); }
        internal void remove_DxfInComplete(EventHandler value) { m_DxfInComplete = (EventHandler)Delegate.Remove(m_DxfInComplete, value); }

        private EventHandler m_DxfOutComplete;
        internal void add_DxfOutComplete(EventHandler value) { m_DxfOutComplete = (EventHandler)Delegate.Combine(m_DxfOutComplete, value); }
        internal void remove_DxfOutComplete(EventHandler value) { m_DxfOutComplete = (EventHandler)Delegate.Remove(m_DxfOutComplete, value); }

        private EventHandler m_InitialDwgFileOpenComplete;
        internal void add_InitialDwgFileOpenComplete(EventHandler value) { m_InitialDwgFileOpenComplete = (EventHandler)Delegate.Combine(m_InitialDwgFileOpenComplete, value); }
        internal void remove_InitialDwgFileOpenComplete(EventHandler value) { m_InitialDwgFileOpenComplete = (EventHandler)Delegate.Remove(m_InitialDwgFileOpenComplete, value); }

        private EventHandler m_InsertAborted;
        internal void add_InsertAborted(EventHandler value) { m_InsertAborted = (EventHandler)Delegate.Combine(m_InsertAborted, value); }
        internal void remove_InsertAborted(EventHandler value) { m_InsertAborted = (EventHandler)Delegate.Remove(m_InsertAborted, value); }

        private EventHandler m_InsertEnded;
        internal void add_InsertEnded(EventHandler value) { m_InsertEnded = (EventHandler)Delegate.Combine(m_InsertEnded, value); }
        internal void remove_InsertEnded(EventHandler value) { m_InsertEnded = (EventHandler)Delegate.Remove(m_InsertEnded, value); }

        private IdMappingEventHandler m_InsertMappingAvailable;
        internal void add_InsertMappingAvailable(IdMappingEventHandler value) { m_InsertMappingAvailable = (IdMappingEventHandler)Delegate.Combine(m_InsertMappingAvailable, value); }
        internal void remove_InsertMappingAvailable(IdMappingEventHandler value) { m_InsertMappingAvailable = (IdMappingEventHandler)Delegate.Remove(m_InsertMappingAvailable, value); }

        /// <summary>
        /// ObjectAppended, ObjectModified, ObjectOpenedForModify, ObjectReappended and
        /// ObjectUnappended share ObjectEventHandler.
        /// </summary>
        private ObjectEventHandler m_ObjectAppended;
        internal void add_ObjectAppended(ObjectEventHandler value) { m_ObjectAppended = (ObjectEventHandler)Delegate.Combine(m_ObjectAppended, value); }
        internal void remove_ObjectAppended(ObjectEventHandler value) { m_ObjectAppended = (ObjectEventHandler)Delegate.Remove(m_ObjectAppended, value); }

        /// <summary>
        /// ObjectErased has its own delegate type, so a method written for ObjectEventHandler
        /// cannot be added here.
        /// </summary>
        private ObjectErasedEventHandler m_ObjectErased;
        internal void add_ObjectErased(ObjectErasedEventHandler value) { m_ObjectErased = (ObjectErasedEventHandler)Delegate.Combine(m_ObjectErased, value); }
        internal void remove_ObjectErased(ObjectErasedEventHandler value) { m_ObjectErased = (ObjectErasedEventHandler)Delegate.Remove(m_ObjectErased, value); }

        private ObjectEventHandler m_ObjectModified;
        internal void add_ObjectModified(ObjectEventHandler value) { m_ObjectModified = (ObjectEventHandler)Delegate.Combine(m_ObjectModified, value); }
        internal void remove_ObjectModified(ObjectEventHandler value) { m_ObjectModified = (ObjectEventHandler)Delegate.Remove(m_ObjectModified, value); }

        private ObjectEventHandler m_ObjectOpenedForModify;
        internal void add_ObjectOpenedForModify(ObjectEventHandler value) { m_ObjectOpenedForModify = (ObjectEventHandler)Delegate.Combine(m_ObjectOpenedForModify, value); }
        internal void remove_ObjectOpenedForModify(ObjectEventHandler value) { m_ObjectOpenedForModify = (ObjectEventHandler)Delegate.Remove(m_ObjectOpenedForModify, value); }

        private ObjectEventHandler m_ObjectReappended;
        internal void add_ObjectReappended(ObjectEventHandler value) { m_ObjectReappended = (ObjectEventHandler)Delegate.Combine(m_ObjectReappended, value); }
        internal void remove_ObjectReappended(ObjectEventHandler value) { m_ObjectReappended = (ObjectEventHandler)Delegate.Remove(m_ObjectReappended, value); }

        private ObjectEventHandler m_ObjectUnappended;
        internal void add_ObjectUnappended(ObjectEventHandler value) { m_ObjectUnappended = (ObjectEventHandler)Delegate.Combine(m_ObjectUnappended, value); }
        internal void remove_ObjectUnappended(ObjectEventHandler value) { m_ObjectUnappended = (ObjectEventHandler)Delegate.Remove(m_ObjectUnappended, value); }

        private EventHandler m_PartialOpenNotice;
        internal void add_PartialOpenNotice(EventHandler value) { m_PartialOpenNotice = (EventHandler)Delegate.Combine(m_PartialOpenNotice, value); }
        internal void remove_PartialOpenNotice(EventHandler value) { m_PartialOpenNotice = (EventHandler)Delegate.Remove(m_PartialOpenNotice, value); }

        private ProxyResurrectionCompletedEventHandler m_ProxyResurrectionCompleted;
        internal void add_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value) { m_ProxyResurrectionCompleted = (ProxyResurrectionCompletedEventHandler)Delegate.Combine(m_ProxyResurrectionCompleted, value); }
        internal void remove_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value) { m_ProxyResurrectionCompleted = (ProxyResurrectionCompletedEventHandler)Delegate.Remove(m_ProxyResurrectionCompleted, value); }

        private DatabaseIOEventHandler m_SaveComplete;
        internal void add_SaveComplete(DatabaseIOEventHandler value) { m_SaveComplete = (DatabaseIOEventHandler)Delegate.Combine(m_SaveComplete, value); }
        internal void remove_SaveComplete(DatabaseIOEventHandler value) { m_SaveComplete = (DatabaseIOEventHandler)Delegate.Remove(m_SaveComplete, value); }

        private SystemVariableChangedEventHandler m_SystemVariableChanged;
        internal void add_SystemVariableChanged(SystemVariableChangedEventHandler value) { m_SystemVariableChanged = (SystemVariableChangedEventHandler)Delegate.Combine(m_SystemVariableChanged, value); }
        internal void remove_SystemVariableChanged(SystemVariableChangedEventHandler value) { m_SystemVariableChanged = (SystemVariableChangedEventHandler)Delegate.Remove(m_SystemVariableChanged, value); }

        /// <summary>
        /// The field is named for the event but typed as SystemVariableChangingEventHandler, a
        /// different type from SystemVariableChanged's.
        /// </summary>
        private SystemVariableChangingEventHandler m_SystemVariableWillChange;
        internal void add_SystemVariableWillChange(SystemVariableChangingEventHandler value) { m_SystemVariableWillChange = (SystemVariableChangingEventHandler)Delegate.Combine(m_SystemVariableWillChange, value); }
        internal void remove_SystemVariableWillChange(SystemVariableChangingEventHandler value) { m_SystemVariableWillChange = (SystemVariableChangingEventHandler)Delegate.Remove(m_SystemVariableWillChange, value); }

        private EventHandler m_WblockAborted;
        internal void add_WblockAborted(EventHandler value) { m_WblockAborted = (EventHandler)Delegate.Combine(m_WblockAborted, value); }
        internal void remove_WblockAborted(EventHandler value) { m_WblockAborted = (EventHandler)Delegate.Remove(m_WblockAborted, value); }

        private EventHandler m_WblockEnded;
        internal void add_WblockEnded(EventHandler value) { m_WblockEnded = (EventHandler)Delegate.Combine(m_WblockEnded, value); }
        internal void remove_WblockEnded(EventHandler value) { m_WblockEnded = (EventHandler)Delegate.Remove(m_WblockEnded, value); }

        private IdMappingEventHandler m_WblockMappingAvailable;
        internal void add_WblockMappingAvailable(IdMappingEventHandler value) { m_WblockMappingAvailable = (IdMappingEventHandler)Delegate.Combine(m_WblockMappingAvailable, value); }
        internal void remove_WblockMappingAvailable(IdMappingEventHandler value) { m_WblockMappingAvailable = (IdMappingEventHandler)Delegate.Remove(m_WblockMappingAvailable, value); }

        private WblockNoticeEventHandler m_WblockNotice;
        internal void add_WblockNotice(WblockNoticeEventHandler value) { m_WblockNotice = (WblockNoticeEventHandler)Delegate.Combine(m_WblockNotice, value); }
        internal void remove_WblockNotice(WblockNoticeEventHandler value) { m_WblockNotice = (WblockNoticeEventHandler)Delegate.Remove(m_WblockNotice, value); }

        private EventHandler m_XrefAttachEnded;
        internal void add_XrefAttachEnded(EventHandler value) { m_XrefAttachEnded = (EventHandler)Delegate.Combine(m_XrefAttachEnded, value); }
        internal void remove_XrefAttachEnded(EventHandler value) { m_XrefAttachEnded = (EventHandler)Delegate.Remove(m_XrefAttachEnded, value); }

        /// <summary>
        /// XrefBeginAttached, XrefBeginOtherAttached and XrefBeginRestore share
        /// XrefBeginOperationEventHandler.
        /// </summary>
        private XrefBeginOperationEventHandler m_XrefBeginAttached;
        internal void add_XrefBeginAttached(XrefBeginOperationEventHandler value) { m_XrefBeginAttached = (XrefBeginOperationEventHandler)Delegate.Combine(m_XrefBeginAttached, value); }
        internal void remove_XrefBeginAttached(XrefBeginOperationEventHandler value) { m_XrefBeginAttached = (XrefBeginOperationEventHandler)Delegate.Remove(m_XrefBeginAttached, value); }

        private XrefBeginOperationEventHandler m_XrefBeginOtherAttached;
        internal void add_XrefBeginOtherAttached(XrefBeginOperationEventHandler value) { m_XrefBeginOtherAttached = (XrefBeginOperationEventHandler)Delegate.Combine(m_XrefBeginOtherAttached, value); }
        internal void remove_XrefBeginOtherAttached(XrefBeginOperationEventHandler value) { m_XrefBeginOtherAttached = (XrefBeginOperationEventHandler)Delegate.Remove(m_XrefBeginOtherAttached, value); }

        private XrefBeginOperationEventHandler m_XrefBeginRestore;
        internal void add_XrefBeginRestore(XrefBeginOperationEventHandler value) { m_XrefBeginRestore = (XrefBeginOperationEventHandler)Delegate.Combine(m_XrefBeginRestore, value); }
        internal void remove_XrefBeginRestore(XrefBeginOperationEventHandler value) { m_XrefBeginRestore = (XrefBeginOperationEventHandler)Delegate.Remove(m_XrefBeginRestore, value); }

        private XrefComandeeredEventHandler m_XrefComandeered;
        internal void add_XrefComandeered(XrefComandeeredEventHandler value) { m_XrefComandeered = (XrefComandeeredEventHandler)Delegate.Combine(m_XrefComandeered, value); }
        internal void remove_XrefComandeered(XrefComandeeredEventHandler value) { m_XrefComandeered = (XrefComandeeredEventHandler)Delegate.Remove(m_XrefComandeered, value); }

        private XrefPreXrefLockFileEventHandler m_XrefPreXrefLockFile;
        internal void add_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value) { m_XrefPreXrefLockFile = (XrefPreXrefLockFileEventHandler)Delegate.Combine(m_XrefPreXrefLockFile, value); }
        internal void remove_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value) { m_XrefPreXrefLockFile = (XrefPreXrefLockFileEventHandler)Delegate.Remove(m_XrefPreXrefLockFile, value); }

        private XrefRedirectedEventHandler m_XrefRedirected;
        internal void add_XrefRedirected(XrefRedirectedEventHandler value) { m_XrefRedirected = (XrefRedirectedEventHandler)Delegate.Combine(m_XrefRedirected, value); }
        internal void remove_XrefRedirected(XrefRedirectedEventHandler value) { m_XrefRedirected = (XrefRedirectedEventHandler)Delegate.Remove(m_XrefRedirected, value); }

        private EventHandler m_XrefRestoreAborted;
        internal void add_XrefRestoreAborted(EventHandler value) { m_XrefRestoreAborted = (EventHandler)Delegate.Combine(m_XrefRestoreAborted, value); }
        internal void remove_XrefRestoreAborted(EventHandler value) { m_XrefRestoreAborted = (EventHandler)Delegate.Remove(m_XrefRestoreAborted, value); }

        private EventHandler m_XrefRestoreEnded;
        internal void add_XrefRestoreEnded(EventHandler value) { m_XrefRestoreEnded = (EventHandler)Delegate.Combine(m_XrefRestoreEnded, value); }
        internal void remove_XrefRestoreEnded(EventHandler value) { m_XrefRestoreEnded = (EventHandler)Delegate.Remove(m_XrefRestoreEnded, value); }

        /// <summary>
        /// The xref sub-command start, end and abort events each have their own delegate type.
        /// </summary>
        private XrefSubCommandAbortedEventHandler m_XrefSubCommandAborted;
        internal void add_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value) { m_XrefSubCommandAborted = (XrefSubCommandAbortedEventHandler)Delegate.Combine(m_XrefSubCommandAborted, value); }
        internal void remove_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value) { m_XrefSubCommandAborted = (XrefSubCommandAbortedEventHandler)Delegate.Remove(m_XrefSubCommandAborted, value); }

        private XrefSubCommandStartEventHandler m_XrefSubCommandStart;
        internal void add_XrefSubCommandStart(XrefSubCommandStartEventHandler value) { m_XrefSubCommandStart = (XrefSubCommandStartEventHandler)Delegate.Combine(m_XrefSubCommandStart, value); }
        internal void remove_XrefSubCommandStart(XrefSubCommandStartEventHandler value) { m_XrefSubCommandStart = (XrefSubCommandStartEventHandler)Delegate.Remove(m_XrefSubCommandStart, value); }

        private XrefSubCommandEndEventHandler m_XrefSubCommandEnd;
        internal void add_XrefSubCommandEnd(XrefSubCommandEndEventHandler value) { m_XrefSubCommandEnd = (XrefSubCommandEndEventHandler)Delegate.Combine(m_XrefSubCommandEnd, value); }
        internal void remove_XrefSubCommandEnd(XrefSubCommandEndEventHandler value) { m_XrefSubCommandEnd = (XrefSubCommandEndEventHandler)Delegate.Remove(m_XrefSubCommandEnd, value); }
    }
}
