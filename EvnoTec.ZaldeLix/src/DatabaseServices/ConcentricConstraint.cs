/*
 * Typed wrapper over a native ZcConcentricConstraint that adds a typed pointer accessor and a
 * forwarding constructor to GeometricalConstraint.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConcentricConstraint, acdbmgd]], acdbmgd")]
  [Wrapper("AcConcentricConstraint")]
  public class ConcentricConstraint : GeometricalConstraint
  {
    internal unsafe ZcConcentricConstraint* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConcentricConstraint*) num.ToPointer();
    }

    /// <summary>
    /// Both arguments go unchanged to the base constructor, and CenterPointConstraint reaches
    /// GeometricalConstraint through this class.
    /// </summary>
    protected internal ConcentricConstraint(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
