/*
 * Typed wrapper over a native ZcCenterPointConstraint that adds only a typed pointer accessor and
 * a forwarding constructor to ConcentricConstraint.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.CenterPointConstraint, acdbmgd]], acdbmgd")]
  [Wrapper("AcCenterPointConstraint")]
  public class CenterPointConstraint : ConcentricConstraint
  {
    internal unsafe ZcCenterPointConstraint* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited IntPtr is reinterpreted without any check that it points to this native
      // type.
      return (ZcCenterPointConstraint*) num.ToPointer();
    }

    protected internal CenterPointConstraint(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
