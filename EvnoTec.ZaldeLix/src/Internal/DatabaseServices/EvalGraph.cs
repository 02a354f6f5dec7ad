/*
 * DBObject-derived wrapper for a native graph object. GetUnmanagedObject casts the stored pointer
 * to ZcDbEvalGraph* with no type check.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("AcDbEvalGraph")]
  public class EvalGraph : DBObject
  {
    internal EvalGraph(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbEvalGraph* GetUnmanagedObject()
    {
      return (ZcDbEvalGraph*) this.UnmanagedObject.ToPointer();
    }
  }
}
