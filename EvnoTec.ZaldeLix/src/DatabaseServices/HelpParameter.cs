/*
 * Wraps a native help parameter as a ConstraintGroupNode subtype. It adds only the constructor
 * that binds an existing native object and a typed view of its pointer.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native help parameter
  /// </summary>
  [Wrapper("AcHelpParameter")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.HelpParameter, acdbmgd]], acdbmgd")]
  public class HelpParameter : ConstraintGroupNode
  {
    internal unsafe ZcHelpParameter* GetUnmanagedObject()
    {
      var ptr = (ZcHelpParameter*)UnmanagedObject.ToPointer();
      return ptr;
    }

    /// <summary>
    /// The arguments are forwarded unchanged to the ConstraintGroupNode constructor.
    /// </summary>
    protected internal HelpParameter(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

  }
}
