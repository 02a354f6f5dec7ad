/*
 * Wraps a native connectable under EvalExpr. GetUnmanagedObject reinterprets the stored pointer as
 * ZcDbEvalConnectable* and hides EvalExpr's version.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("AcDbEvalConnectable")]
  public class EvalConnectable : EvalExpr
  {
    internal EvalConnectable(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbEvalConnectable* GetUnmanagedObject()
    {
      return (ZcDbEvalConnectable*) this.UnmanagedObject.ToPointer();
    }
  }
}
