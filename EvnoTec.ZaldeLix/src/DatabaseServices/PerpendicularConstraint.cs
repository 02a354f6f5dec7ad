/*
 * Wraps a native perpendicular constraint as a GeometricalConstraint subtype. It adds only a typed
 * view of the stored native pointer and the constructor that binds an existing native object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native perpendicular constraint
  /// </summary>
  [Wrapper("AcPerpendicularConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.PerpendicularConstraint, acdbmgd]], acdbmgd")]
  public class PerpendicularConstraint : GeometricalConstraint
  {
    internal unsafe ZcPerpendicularConstraint* GetUnmanagedObject()
    {
      // The cast relies on the handle pointing at a perpendicular constraint.
      var ptr = (ZcPerpendicularConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal PerpendicularConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
