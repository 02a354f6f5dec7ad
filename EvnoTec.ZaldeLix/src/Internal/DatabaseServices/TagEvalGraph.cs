/*
 * DBObject-derived wrapper for a native tag graph object. GetUnmanagedObject casts the stored
 * pointer to ZcDbTagEvalGraph* without checking the object's real type.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagEvalGraph")]
  public class TagEvalGraph : DBObject
  {
    internal TagEvalGraph(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbTagEvalGraph* GetUnmanagedObject()
    {
      return (ZcDbTagEvalGraph*) this.UnmanagedObject.ToPointer();
    }
  }
}
