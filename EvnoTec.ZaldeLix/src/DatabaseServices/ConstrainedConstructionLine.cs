/*
 * Typed wrapper over a native ZcConstrainedConstructionLine that extends ConstrainedLine with only
 * a typed pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedConstructionLine, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedConstructionLine")]
  public class ConstrainedConstructionLine : ConstrainedLine
  {
    internal unsafe ZcConstrainedConstructionLine* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConstrainedConstructionLine*) num.ToPointer();
    }

    /// <summary>
    /// Constrained2PointsConstructionLine and ConstrainedDatumLine both derive from this class and
    /// reach ConstrainedLine through it.
    /// </summary>
    protected internal ConstrainedConstructionLine(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
