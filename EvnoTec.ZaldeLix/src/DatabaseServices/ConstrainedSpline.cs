/*
 * Typed wrapper over a native ZcConstrainedSpline that extends ConstrainedCurve with only a typed
 * pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedSpline, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedSpline")]
  public class ConstrainedSpline : ConstrainedCurve
  {
    internal unsafe ZcConstrainedSpline* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited IntPtr is reinterpreted as this native type without a type check.
      return (ZcConstrainedSpline*) num.ToPointer();
    }

    protected internal ConstrainedSpline(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
