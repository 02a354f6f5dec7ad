/*
 * Typed wrapper over a native ZcConstrainedEllipse that extends ConstrainedCurve with a typed
 * pointer accessor and a forwarding constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedEllipse, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedEllipse")]
  public class ConstrainedEllipse : ConstrainedCurve
  {
    internal unsafe ZcConstrainedEllipse* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConstrainedEllipse*) num.ToPointer();
    }

    /// <summary>
    /// ConstrainedBoundedEllipse derives from this class and passes its arguments through here.
    /// </summary>
    protected internal ConstrainedEllipse(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
