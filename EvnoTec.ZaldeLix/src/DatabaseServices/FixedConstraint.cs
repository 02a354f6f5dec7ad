/*
 * Wraps a native fixed constraint as a GeometricalConstraint subtype. It adds only the
 * pointer-taking constructor and an accessor that returns the stored handle as a typed native
 * pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native fixed constraint
  /// </summary>
  [Wrapper("AcFixedConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.FixedConstraint, acdbmgd]], acdbmgd")]
  public class FixedConstraint : GeometricalConstraint
  {
    internal unsafe ZcFixedConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcFixedConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The arguments are forwarded to the base constructor unchanged.
    /// </summary>
    protected internal FixedConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
