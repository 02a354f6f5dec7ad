/*
 * Binds an existing native equal distance constraint to a managed GeometricalConstraint subtype.
 * It adds no behaviour beyond a typed native pointer accessor and the pointer-taking constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native equal distance constraint
  /// </summary>
  [Wrapper("AcEqualDistanceConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EqualDistanceConstraint, acdbmgd]], acdbmgd")]
  public class EqualDistanceConstraint : GeometricalConstraint
  {
    internal unsafe ZcEqualDistanceConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcEqualDistanceConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The pointer and autoDelete flag are forwarded unchanged to the base constructor.
    /// </summary>
    protected internal EqualDistanceConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
