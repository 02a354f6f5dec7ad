/*
 * Typed wrapper over a native ZcConstrainedBoundedEllipse that extends ConstrainedEllipse with
 * only a typed pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcConstrainedBoundedEllipse")]
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedBoundedEllipse, acdbmgd]], acdbmgd")]
  public class ConstrainedBoundedEllipse : ConstrainedEllipse
  {
    internal unsafe ZcConstrainedBoundedEllipse* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited IntPtr is reinterpreted as this native type without a type check.
      return (ZcConstrainedBoundedEllipse*) num.ToPointer();
    }

    protected internal ConstrainedBoundedEllipse(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
