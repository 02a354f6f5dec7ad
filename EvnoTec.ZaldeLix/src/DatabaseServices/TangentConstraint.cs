/*
 * Binds an existing native tangent constraint to a managed GeometricalConstraint subtype. It adds
 * only the pointer-taking constructor and a typed native pointer accessor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native tangent constraint
  /// </summary>
  [Wrapper("AcTangentConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.TangentConstraint, acdbmgd]], acdbmgd")]
  public class TangentConstraint : GeometricalConstraint
  {
    internal unsafe ZcTangentConstraint* GetUnmanagedObject()
    {
      // The cast trusts that the handle refers to a tangent constraint.
      var ptr = (ZcTangentConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal TangentConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
