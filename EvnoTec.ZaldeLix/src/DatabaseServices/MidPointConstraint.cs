/*
 * Wraps a native mid point constraint as a GeometricalConstraint subtype. It adds only a typed
 * view of the stored native pointer and the pointer-taking constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native mid point constraint
  /// </summary>
  [Wrapper("AcMidPointConstraint")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.MidPointConstraint, acdbmgd]], acdbmgd")]
  public class MidPointConstraint : GeometricalConstraint
  {
    internal unsafe ZcMidPointConstraint* GetUnmanagedObject()
    {
      // The handle is cast to the mid point type without validation.
      var ptr = (ZcMidPointConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal MidPointConstraint(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
