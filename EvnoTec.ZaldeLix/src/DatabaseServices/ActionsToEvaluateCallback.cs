/*
 * Holds a raw pointer to a native ZcDbActionsToEvaluateCallback and an auto-delete flag, and
 * leaves NeedsToEvaluate to subclasses. Only Dispose(true) reaches ReleaseUnmanaged, and a call of
 * Dispose(false) releases nothing here.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcDbActionsToEvaluateCallback")]
  public abstract partial class ActionsToEvaluateCallback : IDisposable
  {
    /// <summary>
    /// The native object this wrapper stands for, set once in the constructor and handed out
    /// unchanged by GetUnmanagedObject.
    /// </summary>
    private unsafe ZcDbActionsToEvaluateCallback* m_pImpObj;
    private bool m_bAutoDelete;

    public abstract void NeedsToEvaluate(ObjectId objectId, AssocStatus newStatus, [MarshalAs(UnmanagedType.U1)] bool ownedActionsAlso);

    protected internal unsafe ActionsToEvaluateCallback(ZcDbActionsToEvaluateCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
    {
      this.m_pImpObj = unmanagedObjPtr;
      this.m_bAutoDelete = bAutoDelete;
    }

    internal unsafe ZcDbActionsToEvaluateCallback* GetUnmanagedObject()
    {
      return this.m_pImpObj;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // Only explicit disposal releases the native side; with disposing false this method does
        // nothing.
        this.ReleaseUnmanaged();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Disposal has already run, so the runtime is told not to call the finalizer for this
      // object.
      GC.SuppressFinalize(this);
    }
  }
}
