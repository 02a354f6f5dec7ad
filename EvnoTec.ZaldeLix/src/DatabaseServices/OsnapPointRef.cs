/*
 * Wraps a native osnap point reference as a PointRef subclass, adding only a constructor and a
 * typed native pointer accessor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbOsnapPointRef")]
  public class OsnapPointRef : PointRef
  {
    protected internal OsnapPointRef(IntPtr unmanagedObject, bool autoDelete)
      : base(unmanagedObject, autoDelete)
    {
    }

    internal unsafe ZcDbOsnapPointRef* GetUnmanagedObject() => this == null ? null : (ZcDbOsnapPointRef*) this.UnmanagedObject.ToPointer();
  }
}
