/*
 * Wraps a native view representation block reference as a BlockReference subtype. Beyond the
 * inherited members, it adds only the pointer-taking constructor and a typed view of the native
 * pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native view representation block reference
  /// </summary>
  [Wrapper("AcDbViewRepBlockReference")]
  public class ViewRepBlockReference : BlockReference
  {
    protected internal ViewRepBlockReference(IntPtr unmanagedPointer,
      bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    internal unsafe ZcDbViewRepBlockReference* GetUnmanagedObject()
    {
      var ptr = (ZcDbViewRepBlockReference*)UnmanagedObject.ToPointer();
      return ptr;
    }
  }
}
