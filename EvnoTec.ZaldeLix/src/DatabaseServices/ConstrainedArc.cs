/*
 * Typed wrapper over a native ZcConstrainedArc that extends ConstrainedCircle with only a typed
 * pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedArc, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedArc")]
  public class ConstrainedArc : ConstrainedCircle
  {
    internal unsafe ZcConstrainedArc* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The cast trusts that the inherited pointer refers to an arc object.
      return (ZcConstrainedArc*) num.ToPointer();
    }

    protected internal ConstrainedArc(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
