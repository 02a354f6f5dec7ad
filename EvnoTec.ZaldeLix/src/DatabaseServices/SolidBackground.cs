/*
 * Wraps a native solid background as a Background. The constructor hands the pointer and ownership
 * flag to the base class, and GetUnmanagedObject turns the stored handle back into a typed native
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Runtime=EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SolidBackground.  
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSolidBackground")]
  public class SolidBackground : Background
  {
    internal unsafe ZcDbSolidBackground* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSolidBackground*)h.ToPointer());
    }
    protected internal SolidBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
