using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public partial class TransactionManager
	{
		internal unsafe DBObject GetObjectInternal(ZcDbTransactionManager* pManager, ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
		{
			ZcDbObject* pObj = null;
			ZcDbObjectId nativeId = new ZcDbObjectId { m_val = id.m_id };
			Interop.Check((int)Module1.TransactionManagerGetObject(pManager, &pObj, nativeId, (ZcDb.OpenMode)mode, openErased, forceOpenOnLockedLayer));
			// Passing false, where the owned wrappers pass true, means this wrapper does not own
			// the native object.
			return (DBObject)RXObject.Create((IntPtr)pObj, false);
		}
	}
}
