/*
 * Wraps a native radius or diameter constraint as an ExplicitConstraint. GetUnmanagedObject casts
 * UnmanagedObject to ZcRadiusDiameterConstraint*, and the constructor forwards its arguments.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591
  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.RadiusDiameterConstraint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcRadiusDiameterConstraint" ) ]
  public class RadiusDiameterConstraint : ExplicitConstraint
  {
    /// <summary>
    /// Four kinds numbered 0 to 3; no member in this class converts them.
    /// </summary>
    public enum RadDiaConstrType 
    {
      CircleRadius = 0,
      CircleDiameter = 1, 
      MinorRadius = 2, 
      MajorRadius = 3
    }

    internal unsafe ZcRadiusDiameterConstraint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcRadiusDiameterConstraint*)ptr.ToPointer();
    }

    protected internal RadiusDiameterConstraint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
