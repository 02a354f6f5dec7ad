/*
 * Wraps a native sky background as a Background. The constructor hands the pointer and ownership
 * flag to the base class, and GetUnmanagedObject turns the stored handle back into a typed native
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Runtime = EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SkyBackground.  
  /// </summary>
  [Runtime.Wrapper("ZcDbSkyBackground")]
  public class SkyBackground : Background
  {
    internal unsafe ZcDbSkyBackground* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSkyBackground*)h.ToPointer());
    }
    protected internal SkyBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
  }
}
