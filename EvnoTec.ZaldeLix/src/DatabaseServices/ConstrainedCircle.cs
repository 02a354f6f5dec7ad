/*
 * Typed wrapper over a native ZcConstrainedCircle that extends ConstrainedCurve with a typed
 * pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedCircle, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedCircle")]
  public class ConstrainedCircle : ConstrainedCurve
  {
    internal unsafe ZcConstrainedCircle* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConstrainedCircle*) num.ToPointer();
    }

    /// <summary>
    /// ConstrainedArc derives from this class and passes its arguments through this constructor.
    /// </summary>
    protected internal ConstrainedCircle(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
