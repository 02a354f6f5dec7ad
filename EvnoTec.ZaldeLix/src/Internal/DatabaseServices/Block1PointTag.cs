/*
 * Managed wrapper over a native block tag; its constructor only passes the pointer and auto-delete
 * flag to BlockTag.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlock1PtTag")]
  public class Block1PointTag : BlockTag
  {
    internal Block1PointTag(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
