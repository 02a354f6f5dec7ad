/*
 * Wraps a native horizontal constraint as a subtype of ParallelConstraint. It adds only a typed
 * native pointer accessor and the constructor that binds an existing native object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native horizontal constraint
  /// </summary>
  [Wrapper("AcHorizontalConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.HorizontalConstraint, acdbmgd]], acdbmgd")]
  public class HorizontalConstraint : ParallelConstraint
  {
    internal unsafe ZcHorizontalConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcHorizontalConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// This constructor uses the pointer-taking ParallelConstraint constructor, so it creates no
    /// new native object.
    /// </summary>
    protected internal HorizontalConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
  }
}
