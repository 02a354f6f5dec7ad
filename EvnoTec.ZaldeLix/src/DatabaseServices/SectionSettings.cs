/*
 * Wraps a native section settings object as a database object. Create forwards a raw pointer and
 * its ownership flag to the constructor, and GetUnmanagedObject reinterprets the handle as a typed
 * pointer for interop.
 */
using System;
using System.Runtime.InteropServices;
using Runtime = EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SectionSettings.  
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSectionSettings")]
  public class SectionSettings : DBObject
  {
    internal unsafe ZcDbSectionSettings* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSectionSettings*)h.ToPointer());
    }
    internal static SectionSettings Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
    {
      return new SectionSettings(unmanagedPointer, bAutoDelete);
    }
    /// <summary>
    /// autoDelete decides whether the native object is deleted when this wrapper is destroyed.
    /// </summary>
    protected internal SectionSettings(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
