/*
 * Wraps a native equal curvature constraint as a GeometricalConstraint subtype. It adds only a
 * typed view of the stored native pointer and the constructor that binds an existing native
 * object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native equal curvature constraint
  /// </summary>
  [Wrapper("AcEqualCurvatureConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EqualCurvatureConstraint, acdbmgd]], acdbmgd")]
  public class EqualCurvatureConstraint : GeometricalConstraint
  {
    internal unsafe ZcEqualCurvatureConstraint* GetUnmanagedObject()
    {
      // The cast does not check the type; it relies on the handle pointing at an equal curvature
      // constraint.
      var ptr = (ZcEqualCurvatureConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal EqualCurvatureConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
