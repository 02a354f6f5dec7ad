/*
 * Abstract managed counterpart of a native evaluation callback. Subclasses implement the begin,
 * end, cancel and error-status hooks, and the instance keeps a raw pointer to the native object in
 * m_pImpObj. Dispose releases it through DeleteUnmanagedObject when called with disposing true.
 * ImpAssocEvaluationCallback is the sealed wrapper built around an existing native pointer.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocEvaluationCallback")]
	public abstract partial class AssocEvaluationCallback : IDisposable
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Returns the stored field directly, unlike the DBObject wrappers, which convert
		/// UnmanagedObject.
		/// </summary>
		internal unsafe ZcDbAssocEvaluationCallback* GetUnmanagedObject()
		{
            return m_pImpObj;
		}

		#endregion

		#endregion
		#region Fields

        private unsafe ZcDbAssocEvaluationCallback* m_pImpObj;
		private bool m_bAutoDelete;
		private bool m_bImpObjIsRCW;

		#endregion
		#region Unmanaged callback methods

		public abstract void BeginActionEvaluation(
			AssocAction action
			);

		public abstract void BeginActionEvaluationUsingObject(
			AssocAction action, 
			ObjectId objectId, 
			[MarshalAs(UnmanagedType.U1)] bool objectIsGoingToBeUsed, 
			[MarshalAs(UnmanagedType.U1)] bool objectIsGoingToBeModified, 
			DBObject substituteObject
			);

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool CancelActionEvaluation();

		public abstract void EndActionEvaluation(
			AssocAction action
			);

		public abstract void EndActionEvaluationUsingObject(
			AssocAction action, 
			ObjectId objectId, 
			DBObject obj
			);

		public abstract void SetActionEvaluationErrorStatus(
			AssocAction action, 
			ErrorStatus errorStatus, 
			ObjectId objectid, 
			DBObject obj, 
			IntPtr errorInfo
			);
		#endregion

		#region IDisposable

        /// <summary>
        /// Native deletion happens only on the explicit disposing path; a call with false does
        /// nothing here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
				DeleteUnmanagedObject();
            }
        }

		public void Dispose()
		{
            Dispose(true);
            // Disposal has already run, so no finalizer needs to repeat it for this instance.
            GC.SuppressFinalize(this);
		}
		#endregion


	}

	#region Unmanaged proxies

	sealed partial class ImpAssocEvaluationCallback : AssocEvaluationCallback
	{
        public unsafe ImpAssocEvaluationCallback(
            ZcDbAssocEvaluationCallback* unmanagedObjPtr, 
            bool autoDelete
        )
            : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
	#endregion
}
