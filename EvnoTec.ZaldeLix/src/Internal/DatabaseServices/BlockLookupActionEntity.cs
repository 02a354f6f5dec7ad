/*
 * Entity wrapper for a native lookup action entity. GetUnmanagedObject casts the stored pointer to
 * ZcDbBlockLookupActionEntity* with no type check.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockLookupActionEntity")]
  public class BlockLookupActionEntity : BlockActionEntity
  {
    internal BlockLookupActionEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockLookupActionEntity* GetUnmanagedObject()
    {
      return (ZcDbBlockLookupActionEntity*) this.UnmanagedObject.ToPointer();
    }
  }
}
