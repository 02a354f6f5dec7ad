/*
 * DBObject-derived wrapper for a native tag expression. GetUnmanagedObject casts the stored
 * pointer to ZcDbTagEvalExpr* without checking the object's real type.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagEvalExpr")]
  public class TagEvalExpr : DBObject
  {
    internal TagEvalExpr(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbTagEvalExpr* GetUnmanagedObject()
    {
      return (ZcDbTagEvalExpr*) this.UnmanagedObject.ToPointer();
    }
  }
}
