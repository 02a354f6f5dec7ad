/*
 * Root wrapper for constraint group nodes, derived from RXObject.
 * Assoc2dConstraintGroup.GetGroupNode casts its result to this type. ConstrainedGeometry and
 * GeometricalConstraint build on it, and each one hides GetUnmanagedObject with its own pointer
 * type.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstraintGroupNode, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstraintGroupNode" ) ]
  public class ConstraintGroupNode : RXObject
  {
    internal unsafe ZcConstraintGroupNode* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstraintGroupNode*)ptr.ToPointer();
    }

    protected internal ConstraintGroupNode ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
