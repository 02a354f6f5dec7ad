/*
 * Typed wrapper over a native ZcConstrainedDatumLine that extends ConstrainedConstructionLine with
 * only a typed pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedDatumLine, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedDatumLine")]
  public class ConstrainedDatumLine : ConstrainedConstructionLine
  {
    internal unsafe ZcConstrainedDatumLine* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited pointer is reinterpreted as this native type with no check.
      return (ZcConstrainedDatumLine*) num.ToPointer();
    }

    protected internal ConstrainedDatumLine(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
