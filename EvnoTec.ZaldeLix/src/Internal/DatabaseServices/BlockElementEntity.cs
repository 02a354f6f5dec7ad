/*
 * Entity-derived wrapper for a native block element entity. GetUnmanagedObject reinterprets the
 * stored pointer as ZcDbBlockElementEntity* without checking what the object really is.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockElementEntity")]
  public class BlockElementEntity : Entity
  {
    internal BlockElementEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockElementEntity* GetUnmanagedObject()
    {
      return (ZcDbBlockElementEntity*) this.UnmanagedObject.ToPointer();
    }
  }
}
