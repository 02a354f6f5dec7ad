/*
 * Transaction that forwards every call to an inner transaction, which it starts lazily from a
 * TransactionManager assigned through the internal setter. Until a manager is set,
 * getInnerTransaction yields null, and each override then does nothing or returns null instead of
 * failing. Once an inner transaction has been started, it serves all later calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcTransaction")]
	public class OpenCloseTransaction : Transaction
    {
        private TransactionManager m_manager = null;
        private Transaction m_innterTransaction = null;

		public override void Abort()
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				tr.Abort();
			}
		}

		public override void AddNewlyCreatedDBObject(DBObject obj,
			bool add)
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				tr.AddNewlyCreatedDBObject(obj,
					add);
			}
		}

		public override void Commit()
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				tr.Commit();
			}
		}

		public override DBObject GetObject(ObjectId id, OpenMode mode,
			bool openErasedObject, bool forceOpenOnLockedLayer)
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				return tr.GetObject(id, mode,
					openErasedObject, forceOpenOnLockedLayer);
			}
			else
				return null;
		}

		public override DBObject GetObject(ObjectId id, OpenMode mode,
			bool openErasedObject)
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				return tr.GetObject(id, mode,
					openErasedObject);
			}
			else
				return null;
		}

		public override DBObject GetObject(ObjectId id, OpenMode mode)
		{
			Transaction tr = getInnerTransaction();

			if (tr != null)
			{
				return tr.GetObject(id, mode);
			}
			else
				return null;
		}

		public override TransactionManager TransactionManager
		{
			// Reading the manager is not supported and reports ErrorStatus.NotApplicable; the
			// internal setter only supplies the manager that starts the inner transaction.
			get { Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.NotApplicable);
				return null; }
			internal set { m_manager = value; }
		}

		internal unsafe ZcMgOpenCloseTransaction* GetUnmanagedObject()
		{
			System.IntPtr ptr = UnmanagedObject;
			return (ZcMgOpenCloseTransaction*)ptr.ToPointer();
		}

		/// <summary>
		/// Returns the cached inner transaction, or starts one from m_manager and caches it; with
		/// no manager nothing is cached, so a later call can still start one after the manager is
		/// set.
		/// </summary>
		private Transaction getInnerTransaction()
		{
			if (m_innterTransaction != null)
				return m_innterTransaction;

			// Create a transaction only if there is a valid manager.
			if( m_manager != null)
			{
				Transaction t = m_manager.StartTransaction();
				m_innterTransaction = t;
				return t;
			}
			
			return null;
		}
	}
}
