/*
 * Typed wrapper over a native ZcConstrainedBoundedLine that extends ConstrainedLine with only a
 * typed pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedBoundedLine, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedBoundedLine")]
  public class ConstrainedBoundedLine : ConstrainedLine
  {
    internal unsafe ZcConstrainedBoundedLine* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConstrainedBoundedLine*) num.ToPointer();
    }

    /// <summary>
    /// Pointer and autoDelete flag go unchanged to the ConstrainedLine constructor.
    /// </summary>
    protected internal ConstrainedBoundedLine(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
