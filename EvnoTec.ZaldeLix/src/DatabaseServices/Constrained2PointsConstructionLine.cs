/*
 * Typed wrapper over a native ZcConstrained2PointsConstructionLine that adds only a typed pointer
 * accessor and a forwarding constructor to ConstrainedConstructionLine.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Constrained2PointsConstructionLine, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrained2PointsConstructionLine")]
  public class Constrained2PointsConstructionLine : ConstrainedConstructionLine
  {
    internal unsafe ZcConstrained2PointsConstructionLine* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited IntPtr is cast to this native type with no check that the object really is
      // one.
      return (ZcConstrained2PointsConstructionLine*) num.ToPointer();
    }

    protected internal Constrained2PointsConstructionLine(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
