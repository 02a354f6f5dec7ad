/*
 * Wraps a native G2 smooth constraint as a CompositeConstraint subtype, not a
 * GeometricalConstraint one. It adds only a typed native pointer accessor and the pointer-taking
 * constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native G2 smooth constraint
  /// </summary>
  [Wrapper("AcG2SmoothConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.G2SmoothConstraint, acdbmgd]], acdbmgd")]
  public class G2SmoothConstraint : CompositeConstraint
  {
    internal unsafe ZcG2SmoothConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcG2SmoothConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The pointer and flag go unchanged to the CompositeConstraint constructor.
    /// </summary>
    protected internal G2SmoothConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
