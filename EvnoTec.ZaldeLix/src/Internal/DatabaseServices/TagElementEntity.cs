/*
 * Entity-derived wrapper for a native tag element entity. GetUnmanagedObject reinterprets the
 * stored pointer as ZcDbTagElementEntity* without checking what the object really is.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagElementEntity")]
  public class TagElementEntity : Entity
  {
    internal TagElementEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbTagElementEntity* GetUnmanagedObject()
    {
      return (ZcDbTagElementEntity*) this.UnmanagedObject.ToPointer();
    }
  }
}
