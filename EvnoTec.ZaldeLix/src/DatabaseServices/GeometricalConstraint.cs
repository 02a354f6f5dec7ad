/*
 * Wraps a native geometric constraint as a ConstraintGroupNode, and is the type that
 * Assoc2dConstraintGroup.ConstraintStatus and DeleteConstraint accept. Its GetUnmanagedObject
 * supplies the ZcGeomConstraint* they pass to native code. ConstraintType lists fourteen kinds
 * numbered 0 to 13.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591
  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.GeometricalConstraint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcGeomConstraint" ) ]
  public class GeometricalConstraint : ConstraintGroupNode
  {
    /// <summary>
    /// No member in this class reads or converts these values.
    /// </summary>
    public enum ConstraintType 
    {
      Horizontal = 0,
      Vertical = 1, 
      Parallel = 2, 
      Perpendicular = 3, 
      Normal = 4, 
      Collinear = 5, 
      Coincident = 6, 
      Concentric = 7, 
      Tangent = 8, 
      EqualRadius = 9, 
      EqualLength = 10, 
      Symmetric = 11, 
      Smooth = 12, 
      Fix = 13
    }

    internal unsafe ZcGeomConstraint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcGeomConstraint*)ptr.ToPointer();
    }

    protected internal GeometricalConstraint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
