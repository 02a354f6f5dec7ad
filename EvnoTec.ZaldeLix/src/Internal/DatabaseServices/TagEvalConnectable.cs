/*
 * Wraps a native tag connectable under TagEvalExpr. GetUnmanagedObject reinterprets the stored
 * pointer as ZcDbTagEvalConnectable* and hides TagEvalExpr's method.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagEvalConnectable")]
  public class TagEvalConnectable : TagEvalExpr
  {
    internal TagEvalConnectable(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbTagEvalConnectable* GetUnmanagedObject()
    {
      return (ZcDbTagEvalConnectable*) this.UnmanagedObject.ToPointer();
    }
  }
}
