/*
 * Wraps a native audit-info object in a disposable managed wrapper, with a typed pointer to the
 * native object for internal calls and an AuditPass property that always returns Pass1.
 */
using System;

using EvnoTec.ZaldeLix;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbAuditInfo")]
  public class AuditInfo : DisposableWrapper
  {
    internal unsafe ZcDbAuditInfo* GetUnmanagedObject()
    {
      if (null == this)
        return null;
      return (ZcDbAuditInfo*)(UnmanagedObject).ToPointer();
    }

    internal AuditInfo(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    public AuditPass AuditPass { get { return AuditPass.Pass1; } }
  }
}
