/*
 * Wraps a native constrained line as a ConstrainedCurve subclass. GetUnmanagedObject reinterprets
 * the same UnmanagedObject as ZcConstrainedLine*, hiding the curve version. The constructor
 * forwards its two arguments unchanged.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedLine, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstrainedLine" ) ]
  public class ConstrainedLine : ConstrainedCurve
  {
    internal unsafe ZcConstrainedLine* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstrainedLine*)ptr.ToPointer();
    }

    protected internal ConstrainedLine ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
