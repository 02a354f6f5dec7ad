/*
 * Sealed concrete subclass of the abstract Filter with no members of its own, so the assembly can
 * create Filter wrappers directly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
  using System;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.Runtime;
  using Exception = EvnoTec.ZaldeLix.Runtime.Exception;
  using System.Security.Permissions;
  using System.ComponentModel.Design.Serialization;

  internal sealed class ImpFilter : Filter
  {
    protected internal ImpFilter(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
