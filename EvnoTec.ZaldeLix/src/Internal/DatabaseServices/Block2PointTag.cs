/*
 * Managed wrapper over a native block tag; its constructor only passes the pointer and auto-delete
 * flag to BlockTag.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlock2PtTag")]
  public class Block2PointTag : BlockTag
  {
    internal Block2PointTag(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
