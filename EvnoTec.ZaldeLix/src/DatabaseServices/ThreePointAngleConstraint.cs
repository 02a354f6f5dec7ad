/*
 * Lets callers create a three-point angle constraint by sector type through the protected
 * AngularConstraint constructor, or wrap an existing pointer. GetUnmanagedObject then reads it as
 * Zc3PointAngleConstraint*.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ Wrapper( "AcZc3PointAngleConstraint" ) ]
  public class ThreePointAngleConstraint : AngularConstraint
  {
    protected internal ThreePointAngleConstraint(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    
    public ThreePointAngleConstraint(AngularSectorType type) : base(type) { }

    internal unsafe Zc3PointAngleConstraint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (Zc3PointAngleConstraint*)ptr.ToPointer();
    }
  }
}
