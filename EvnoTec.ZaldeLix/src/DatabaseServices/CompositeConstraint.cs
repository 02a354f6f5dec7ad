/*
 * Typed wrapper over a native ZcCompositeConstraint that adds a typed pointer accessor and a
 * forwarding constructor to GeometricalConstraint.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.CompositeConstraint, acdbmgd]], acdbmgd")]
  [Wrapper("AcCompositeConstraint")]
  public class CompositeConstraint : GeometricalConstraint
  {
    internal unsafe ZcCompositeConstraint* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // ToPointer yields the raw address, and the cast to the typed pointer involves no type
      // check.
      return (ZcCompositeConstraint*) num.ToPointer();
    }

    protected internal CompositeConstraint(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
