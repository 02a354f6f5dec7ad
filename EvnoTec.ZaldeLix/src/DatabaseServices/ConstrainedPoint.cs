/*
 * Wraps a native constrained point under ConstrainedGeometry and is the parent of
 * ConstrainedImplicitPoint. GetUnmanagedObject casts UnmanagedObject to ZcConstrainedPoint*,
 * hiding the base method, and the constructor only forwards its arguments.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedPoint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstrainedPoint" ) ]
  public class ConstrainedPoint : ConstrainedGeometry
  {
    internal unsafe ZcConstrainedPoint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstrainedPoint*)ptr.ToPointer();
    }

    protected internal ConstrainedPoint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
