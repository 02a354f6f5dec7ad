/*
 * Sealed concrete subclass that AssocVariable.globalCallback uses to wrap an existing native
 * callback pointer.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  internal sealed partial class ImpAssocVariableCallback : AssocVariableCallback
  {
    public unsafe ImpAssocVariableCallback(ZcDbAssocVariableCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
