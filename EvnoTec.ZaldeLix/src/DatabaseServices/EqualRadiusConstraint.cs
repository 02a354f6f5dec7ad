/*
 * Binds an existing native equal radius constraint to a managed GeometricalConstraint subtype. It
 * adds only a typed view of the native pointer and the pointer-taking constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native equal radius constraint
  /// </summary>
  [Wrapper("AcEqualRadiusConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EqualRadiusConstraint, acdbmgd]], acdbmgd")]
  public class EqualRadiusConstraint : GeometricalConstraint
  {
    internal unsafe ZcEqualRadiusConstraint* GetUnmanagedObject()
    {
      // The cast trusts that the handle refers to an equal radius constraint.
      var ptr = (ZcEqualRadiusConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal EqualRadiusConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
