/*
 * Binds an existing native normal constraint to a managed GeometricalConstraint subtype. It adds
 * only the pointer-taking constructor and a typed native pointer accessor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native normal constraint
  /// </summary>
  [Wrapper("AcNormalConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.NormalConstraint, acdbmgd]], acdbmgd")]
  public class NormalConstraint : GeometricalConstraint
  {
    internal unsafe ZcNormalConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcNormalConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The pointer and flag pass unchanged to the base constructor.
    /// </summary>
    protected internal NormalConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
