/*
 * Sealed concrete subclass that only forwards a native pointer and an auto-delete flag to the
 * ActionsToEvaluateCallback constructor.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  internal sealed partial class ImpActionsToEvaluateCallback : ActionsToEvaluateCallback
  {
    public unsafe ImpActionsToEvaluateCallback(ZcDbActionsToEvaluateCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
