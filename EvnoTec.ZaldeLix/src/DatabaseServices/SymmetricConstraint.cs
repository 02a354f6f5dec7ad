/*
 * Wraps a native symmetric constraint as a GeometricalConstraint subtype. It adds only a typed
 * view of the stored native pointer and the constructor that binds an existing native object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native symmetric constraint
  /// </summary>
  [Wrapper("AcSymmetricConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.SymmetricConstraint, acdbmgd]], acdbmgd")]
  public class SymmetricConstraint : GeometricalConstraint
  {
    internal unsafe ZcSymmetricConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcSymmetricConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The pointer and flag go unchanged to the base constructor.
    /// </summary>
    protected internal SymmetricConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
