/*
 * Wraps a native ZcDbAssocVariable and reads its name, expression, description, evaluator id and
 * value through static native functions. Three static members register, fetch and remove the
 * global variable callback. Each string property copies the native characters into a new managed
 * string on every read, so callers get a snapshot rather than a live view.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcDbAssocVariable")]
  public class AssocVariable : AssocAction
  {
    internal unsafe ZcDbAssocVariable* GetUnmanagedObject()
    {
      // The base class keeps the pointer as an IntPtr, and it is reinterpreted as a
      // ZcDbAssocVariable* without a type check.
      IntPtr num = this.UnmanagedObject;
      return (ZcDbAssocVariable*) num.ToPointer();
    }

    protected internal AssocVariable(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    public static unsafe void AddGlobalCallback(AssocVariableCallback callback)
    {
      // A null callback throws NullReferenceException at GetUnmanagedObject, before any native
      // call is made.
      ZcDbAssocVariable.addGlobalCallback(callback.GetUnmanagedObject());
    }

    public static unsafe AssocVariableCallback globalCallback()
    {
      ZcDbAssocVariableCallback* manager = ZcDbAssocVariable.globalCallback();
      // Each call builds a new ImpAssocVariableCallback around the same native pointer, passing
      // false for autoDelete.
      return new ImpAssocVariableCallback(manager, false);
    }

    public static unsafe void RemoveGlobalCallback(AssocVariableCallback callback)
    {
      ZcDbAssocVariable.removeGlobalCallback(callback.GetUnmanagedObject());
    }

    public unsafe string EvaluatorId
    {
      get
      {
        return new string(Interop.getcharp(ZcDbAssocVariable.evaluatorId(this.GetUnmanagedObject())));
      }
    }

    public unsafe string Description
    {
      get
      {
        return new string(Interop.getcharp(ZcDbAssocVariable.getDescription(this.GetUnmanagedObject())));
      }
    }

    public unsafe ResultBuffer Value
    {
      get
      {
        IntPtr intPtr = new IntPtr((void*) ZcDbAssocVariable.value(this.GetUnmanagedObject()));
        // Every read wraps the native value in a new ResultBuffer, passing true as the second
        // argument of Create.
        return ResultBuffer.Create(intPtr, true);
      }
    }

    public unsafe string Expression
    {
      get
      {
        return new string(Interop.getcharp(ZcDbAssocVariable.getExpression(this.GetUnmanagedObject())));
      }
    }

    public unsafe string Name
    {
      get
      {
        return new string(Interop.getcharp(ZcDbAssocVariable.getName(this.GetUnmanagedObject())));
      }
    }
  }
}
