/*
 * Binds an existing native point curve constraint to a managed GeometricalConstraint subtype. It
 * adds only a typed native pointer accessor and the pointer-taking constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native point curve constraint
  /// </summary>
  [Wrapper("AcPointCurveConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.PointCurveConstraint, acdbmgd]], acdbmgd")]
  public class PointCurveConstraint : GeometricalConstraint
  {
    internal unsafe ZcPointCurveConstraint* GetUnmanagedObject()
    {
      // The stored handle is reinterpreted as this type without a check.
      var ptr = (ZcPointCurveConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal PointCurveConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
