/*
 * Wraps a native constrained curve, sitting between ConstrainedGeometry and ConstrainedLine.
 * GetUnmanagedObject hides the base version by casting UnmanagedObject to ZcConstrainedCurve*. The
 * constructor only forwards the pointer and the autoDelete flag.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedCurve, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstrainedCurve" ) ]
  public class ConstrainedCurve : ConstrainedGeometry
  {
    internal unsafe ZcConstrainedCurve* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstrainedCurve*)ptr.ToPointer();
    }

    protected internal ConstrainedCurve ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
