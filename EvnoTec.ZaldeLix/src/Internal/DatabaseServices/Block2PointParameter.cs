/*
 * Managed wrapper over a native block parameter; its constructor only hands the pointer and
 * auto-delete flag to BlockParameter.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlock2PtParameter")]
  public class Block2PointParameter : BlockParameter
  {
    internal Block2PointParameter(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
