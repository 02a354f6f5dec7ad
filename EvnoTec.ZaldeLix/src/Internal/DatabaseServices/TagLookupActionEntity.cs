/*
 * Wraps a native lookup action entity as a TagActionEntity subclass, adding only a typed pointer
 * accessor.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for ZcDbTagLookupActionEntity
  /// </summary>
  [Wrapper("ZcDbTagLookupActionEntity")]
  public class TagLookupActionEntity : TagActionEntity
  {
    internal TagLookupActionEntity(System.IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets UnmanagedObject as ZcDbTagLookupActionEntity; the cast trusts the stored
    /// pointer.
    /// </summary>
    internal unsafe ZcDbTagLookupActionEntity* GetUnmanagedObject()
    {
      return (ZcDbTagLookupActionEntity*)UnmanagedObject.ToPointer();
    }

  }
}
