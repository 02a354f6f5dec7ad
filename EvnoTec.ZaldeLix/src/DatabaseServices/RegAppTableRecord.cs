using System;
using System.Linq;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for RegAppTableRecord.  
  /// </summary>
  /// 
  [Wrapper("ZcDbRegAppTableRecord")]
  public class RegAppTableRecord : SymbolTableRecord
  {
    /// <summary>
    /// Creates a ZaldeLix.Wrapper object from an existing ZaldeLix native object
    /// </summary>
    /// <param name="obj">Unmanaged pointer to the native ZaldeLix object</param>
    /// <param name="autoDelete">If true, automatically deletes the native object when
    /// the current object is destroyed</param>
    protected internal RegAppTableRecord(
      IntPtr obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(obj, autoDelete)
    {
    }
  }
}
