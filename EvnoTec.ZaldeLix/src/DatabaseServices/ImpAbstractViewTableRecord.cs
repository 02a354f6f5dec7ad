/*
 * Sealed concrete subclass that lets the assembly instantiate the abstract view table record
 * wrapper directly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  internal sealed class ImpAbstractViewTableRecord : AbstractViewTableRecord
  {
    protected internal ImpAbstractViewTableRecord(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
