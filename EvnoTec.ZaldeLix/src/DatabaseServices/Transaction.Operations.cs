using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The members of Transaction (Transaction.cs) that OpenCloseTransaction overrides and that the
    // transaction manager's callers use, each forwarded to the native transaction or manager.
    public partial class Transaction
    {
        private TransactionManager m_transactionManager;

        /// <summary>
        /// For a transaction that holds no native one of its own (OpenCloseTransaction).
        /// </summary>
        protected internal Transaction()
        {
        }

        public virtual TransactionManager TransactionManager
        {
            get { return m_transactionManager; }
            internal set { m_transactionManager = value; }
        }

        public virtual unsafe void Commit()
        {
            Interop.Check((int)Module1.TransactionCommit(GetUnmanagedObject()));
        }

        public virtual unsafe void Abort()
        {
            Interop.Check((int)Module1.TransactionAbort(GetUnmanagedObject()));
        }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return GetObject(id, mode, false, false);
        }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
        {
            return GetObject(id, mode, openErased, false);
        }

        public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer)
        {
            ZcDbObject* pObj = null;
            ZcDbObjectId nativeId = new ZcDbObjectId { m_val = id.m_id };
            Interop.Check((int)Module1.TransactionGetObject(GetUnmanagedObject(), &pObj, nativeId, (ZcDb.OpenMode)mode, openErased, forceOpenOnLockedLayer));
            return (DBObject)RXObject.Create((IntPtr)pObj, false);
        }
    }

    public partial class TransactionManager
    {
        /// <summary>
        /// Starts a native transaction, the new top one, that knows this manager.
        /// </summary>
        public virtual unsafe Transaction StartTransaction()
        {
            Transaction transaction = new Transaction((IntPtr)Module1.TransactionManagerStartTransaction(GetUnmanagedObject()), false);
            transaction.TransactionManager = this;
            return transaction;
        }

        public virtual unsafe void AddNewlyCreatedDBObject(DBObject obj, [MarshalAs(UnmanagedType.U1)] bool add)
        {
            Interop.Check((int)Module1.TransactionManagerAddNewlyCreatedDBObject(GetUnmanagedObject(), obj.GetUnmanagedObject(), add));
        }
    }
}
