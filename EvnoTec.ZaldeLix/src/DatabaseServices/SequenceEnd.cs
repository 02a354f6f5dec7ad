using System;
using System.Runtime.InteropServices;
using Runtime = EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SequenceEnd.  
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSequenceEnd")]
  public class SequenceEnd : Entity
  {

    /// <summary>
    /// SequenceEnd is used as a return type.
    /// Convert a returned pointer of System.IntPtr into a ZcDbSequenceEnd
    /// </summary>
    internal SequenceEnd (IntPtr unmanagedObjPtr, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool autoDelete) : 
            base(unmanagedObjPtr, autoDelete)
    {
    }

  }
}
