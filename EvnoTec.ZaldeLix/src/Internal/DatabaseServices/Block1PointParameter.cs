/*
 * Managed wrapper over a native block parameter; its constructor only hands the pointer and
 * auto-delete flag to BlockParameter.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlock1PtParameter")]
  public class Block1PointParameter : BlockParameter
  {
    internal Block1PointParameter(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
