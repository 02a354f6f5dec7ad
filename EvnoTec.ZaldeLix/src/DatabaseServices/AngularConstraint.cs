/*
 * Wraps a native angle constraint as an ExplicitConstraint. GetUnmanagedObject casts the base
 * UnmanagedObject pointer to its own pointer type. A protected constructor turns an
 * AngularSectorType into a newly created native three-point constraint. Two static methods read
 * and set an angle multiplier through Module1, with no instance needed.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AngularConstraint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcAngleConstraint" ) ]
  public class AngularConstraint : ExplicitConstraint
  {
    /// <summary>
    /// The protected constructor casts a member to int before passing it on, so ParallelClockwise
    /// reaches Zc3PointAngleConstraintCreate as 2; these numbers are what native code receives.
    /// </summary>
    public enum AngularSectorType 
    {
      ParallelAntiClockwise = 0,
      AntiParallelClockwise = 1, 
      ParallelClockwise = 2, 
      AntiParallelAntiClockwise = 3
    }


    /// <summary>
    /// This hides the base GetUnmanagedObject instead of overriding it, so the static type of the
    /// reference decides which pointer type a caller gets.
    /// </summary>
    internal unsafe ZcAngleConstraint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcAngleConstraint*)ptr.ToPointer();
    }

    protected internal AngularConstraint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }

    // The three-point constraint derives by sector type: it is created here, owned by the wrapper.
    protected unsafe AngularConstraint ( AngularSectorType type ) : base( new IntPtr( Module1.Zc3PointAngleConstraintCreate( (int)type ) ), true ) { }
    
    public static double AngleMultiplier() 
    {                            
     	return Module1.rxy();                           
    }
        
    /// <summary>
    /// The value is forwarded unchanged to rxx, and AngleMultiplier reads through a separate entry
    /// point, rxy.
    /// </summary>
    public static void SetAngleMultiplier (double multiplier)
    {                            
        Module1.rxx(multiplier);                           
    }
  }
}
