/*
 * Wraps a native point coincidence constraint as a GeometricalConstraint subtype. It offers only
 * the pointer-taking constructor and an accessor that returns the stored handle as a typed native
 * pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native point coincidence constraint
  /// </summary>
  [Wrapper("AcPointCoincidenceConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.PointCoincidenceConstraint, acdbmgd]], acdbmgd")]
  public class PointCoincidenceConstraint : GeometricalConstraint
  {
    internal unsafe ZcPointCoincidenceConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcPointCoincidenceConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// Both arguments reach the base constructor unchanged.
    /// </summary>
    protected internal PointCoincidenceConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
