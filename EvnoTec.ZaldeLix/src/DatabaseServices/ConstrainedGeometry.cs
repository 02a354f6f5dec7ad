/*
 * Wraps native constrained geometry and is the base of ConstrainedCurve and ConstrainedPoint.
 * Assoc2dConstraintGroup.GeometryStatus takes it as an argument and reads its
 * ZcConstrainedGeometry* through the hiding GetUnmanagedObject. The constructor just forwards its
 * arguments.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedGeometry, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstrainedGeometry" ) ]
  public class ConstrainedGeometry : ConstraintGroupNode
  {
    internal unsafe ZcConstrainedGeometry* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstrainedGeometry*)ptr.ToPointer();
    }

    protected internal ConstrainedGeometry ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
