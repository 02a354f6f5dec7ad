/*
 * Wraps a native equal help parameter constraint as a GeometricalConstraint subtype. Apart from
 * inherited members, it offers only the pointer-taking constructor and a typed view of the native
 * pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native equal help parameter constraint
  /// </summary>
  [Wrapper("AcEqualHelpParameterConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EqualHelpParameterConstraint, acdbmgd]], acdbmgd")]
  public class EqualHelpParameterConstraint : GeometricalConstraint
  {
    internal unsafe ZcEqualHelpParameterConstraint* GetUnmanagedObject()
    {
      // The handle is reinterpreted as this native type with no type check.
      var ptr = (ZcEqualHelpParameterConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal EqualHelpParameterConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
