/*
 * Wrapper for a native tag action; its constructor only passes the pointer and auto-delete flag to
 * TagElement.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagAction")]
  public class TagAction : TagElement
  {
    internal TagAction(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
