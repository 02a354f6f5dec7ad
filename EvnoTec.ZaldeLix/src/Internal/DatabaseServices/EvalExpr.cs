/*
 * DBObject-derived wrapper for a native expression. GetUnmanagedObject casts the stored pointer to
 * ZcDbEvalExpr* without checking the object's real type.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("AcDbEvalExpr")]
  public class EvalExpr : DBObject
  {
    internal EvalExpr(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbEvalExpr* GetUnmanagedObject()
    {
      return (ZcDbEvalExpr*) this.UnmanagedObject.ToPointer();
    }
  }
}
