/*
 * Managed wrapper over a native block action; its constructor only passes the pointer and
 * auto-delete flag to BlockElement.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockAction")]
  public class BlockAction : BlockElement
  {
    internal BlockAction(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
