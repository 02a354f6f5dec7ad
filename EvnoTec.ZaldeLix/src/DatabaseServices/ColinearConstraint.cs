/*
 * Typed wrapper over a native ZcColinearConstraint that adds a typed pointer accessor and a
 * forwarding constructor to GeometricalConstraint.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// The provider is named by a string, so it is resolved only when TypeDescriptor queries this
  /// type.
  /// </summary>
  [Wrapper("AcColinearConstraint")]
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ColinearConstraint, acdbmgd]], acdbmgd")]
  public class ColinearConstraint : GeometricalConstraint
  {
    internal unsafe ZcColinearConstraint* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcColinearConstraint*) num.ToPointer();
    }

    protected internal ColinearConstraint(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
