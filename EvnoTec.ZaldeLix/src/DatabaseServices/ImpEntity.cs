/*
 * Sealed, member-free concrete Entity subclass, so the assembly can wrap a native entity pointer
 * directly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.Runtime;
  using System.ComponentModel.Design.Serialization;

  internal sealed class ImpEntity : Entity
  {
    protected internal ImpEntity(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
