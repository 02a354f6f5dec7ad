using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The wrapping of a native evaluation callback (AssocEvaluationCallback.cs) and the members of
	// ImpAssocEvaluationCallback, each forwarded to the native callback.
	public abstract partial class AssocEvaluationCallback
	{
		/// <summary>
		/// Wraps an existing native callback; autoDelete decides whether this wrapper deletes it.
		/// </summary>
		internal unsafe AssocEvaluationCallback(ZcDbAssocEvaluationCallback* unmanagedObjPtr, bool autoDelete)
		{
			m_pImpObj = unmanagedObjPtr;
			m_bAutoDelete = autoDelete;
			m_bImpObjIsRCW = true;
		}

		/// <summary>
		/// Deletes the native callback when this wrapper owns it; either way it lets go of it.
		/// </summary>
		private unsafe void DeleteUnmanagedObject()
		{
			if (m_bAutoDelete && m_pImpObj != null)
			{
				Module1.AssocEvaluationCallbackDelete(m_pImpObj);
			}
			// The pointer is cleared even when it is not owned, so a second call can never delete
			// it twice.
			m_pImpObj = null;
		}

		public virtual unsafe AssocDraggingState DraggingState()
		{
			return (AssocDraggingState)Module1.AssocEvaluationCallbackDraggingState(GetUnmanagedObject());
		}
	}

	sealed partial class ImpAssocEvaluationCallback
	{
		public override unsafe void BeginActionEvaluation(AssocAction action) =>
			Module1.AssocEvaluationCallbackBeginActionEvaluation(GetUnmanagedObject(), action.GetUnmanagedObject());

		/// <summary>
		/// A null substitute object is passed to the native side as a null pointer.
		/// </summary>
		public override unsafe void BeginActionEvaluationUsingObject(AssocAction action, ObjectId objectId, bool objectIsGoingToBeUsed, bool objectIsGoingToBeModified, DBObject substituteObject) =>
			Module1.AssocEvaluationCallbackBeginActionEvaluationUsingObject(GetUnmanagedObject(), action.GetUnmanagedObject(), objectId.OldIdPtr, objectIsGoingToBeUsed, objectIsGoingToBeModified, substituteObject == null ? null : substituteObject.GetUnmanagedObject());

		public override unsafe bool CancelActionEvaluation() =>
			Module1.AssocEvaluationCallbackCancelActionEvaluation(GetUnmanagedObject());

		public override unsafe void EndActionEvaluation(AssocAction action) =>
			Module1.AssocEvaluationCallbackEndActionEvaluation(GetUnmanagedObject(), action.GetUnmanagedObject());

		public override unsafe void EndActionEvaluationUsingObject(AssocAction action, ObjectId objectId, DBObject obj) =>
			Module1.AssocEvaluationCallbackEndActionEvaluationUsingObject(GetUnmanagedObject(), action.GetUnmanagedObject(), objectId.OldIdPtr, obj == null ? null : obj.GetUnmanagedObject());

		/// <summary>
		/// The error status goes across as its int value, and errorInfo as a raw pointer,
		/// unchanged.
		/// </summary>
		public override unsafe void SetActionEvaluationErrorStatus(AssocAction action, ErrorStatus errorStatus, ObjectId objectid, DBObject obj, IntPtr errorInfo) =>
			Module1.AssocEvaluationCallbackSetActionEvaluationErrorStatus(GetUnmanagedObject(), action.GetUnmanagedObject(), (int)errorStatus, objectid.OldIdPtr, obj == null ? null : obj.GetUnmanagedObject(), (void*)errorInfo);
	}
}
