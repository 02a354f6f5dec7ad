/*
 * Wraps a native equal length constraint as a GeometricalConstraint subtype. It adds only a typed
 * native pointer accessor and the constructor that binds an existing native object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native equal length constraint
  /// </summary>
  [Wrapper("AcEqualLengthConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EqualLengthConstraint, acdbmgd]], acdbmgd")]
  public class EqualLengthConstraint : GeometricalConstraint
  {
    internal unsafe ZcEqualLengthConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcEqualLengthConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The pointer and flag are passed to the base constructor unchanged.
    /// </summary>
    protected internal EqualLengthConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
