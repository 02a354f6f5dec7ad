/*
 * Abstract managed face of a native ZcDbAssocVariableCallback. Subclasses decide whether a
 * variable may be erased and check a proposed name and expression, returning a string. The native
 * pointer set in the constructor is what AssocVariable passes when it adds or removes a global
 * callback.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcDbAssocVariableCallback")]
  public abstract partial class AssocVariableCallback : IDisposable
  {
    private unsafe ZcDbAssocVariableCallback* m_pImpObj;
    private bool m_bAutoDelete;

    /// <summary>
    /// The result is marshalled to the native side as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool CanBeErased(AssocVariable variable);

    public abstract string ValidateNameAndExpression(AssocVariable variable, string nameToValidate, string expressionToValidate);

    internal unsafe ZcDbAssocVariableCallback* GetUnmanagedObject()
    {
      return this.m_pImpObj;
    }

    protected internal unsafe AssocVariableCallback(ZcDbAssocVariableCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      this.m_pImpObj = unmanagedObjPtr;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // Only explicit disposal reaches ReleaseUnmanaged.
        this.ReleaseUnmanaged();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
