/*
 * Entity wrapper for a native tag action entity; its constructor only forwards the pointer and
 * auto-delete flag.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagActionEntity")]
  public class TagActionEntity : TagElementEntity
  {
    internal TagActionEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
