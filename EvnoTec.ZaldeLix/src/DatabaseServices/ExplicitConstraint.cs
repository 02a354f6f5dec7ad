/*
 * Wraps a native explicit constraint between GeometricalConstraint and the angular and
 * radius-diameter constraints. GetUnmanagedObject casts UnmanagedObject to ZcExplicitConstraint*,
 * hiding the base version. The constructor only forwards the pointer and autoDelete flag.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ExplicitConstraint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcExplicitConstraint" ) ]
  public class ExplicitConstraint : GeometricalConstraint
  {
    internal unsafe ZcExplicitConstraint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcExplicitConstraint*)ptr.ToPointer();
    }

    protected internal ExplicitConstraint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
