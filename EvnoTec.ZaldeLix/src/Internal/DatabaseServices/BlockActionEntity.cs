/*
 * Entity wrapper over a native block action entity; its constructor only passes the pointer and
 * auto-delete flag onward.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockActionEntity")]
  public class BlockActionEntity : BlockElementEntity
  {
    internal BlockActionEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
