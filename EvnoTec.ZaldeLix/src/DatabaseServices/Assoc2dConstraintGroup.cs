/*
 * Exposes a native 2D constraint group as an AssocAction. Each member takes this group's typed
 * pointer and the typed pointers of its arguments, and calls one Module1 entry point. Depending on
 * the member, the returned int is cast to SolutionStatusType, a returned pointer is wrapped, or a
 * status is handed to Interop.Check. Registering and removing the global callback are static and
 * need no group.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591

  [ Wrapper( "AcDbAssoc2dConstraintGroup" ) ]
  public class Assoc2dConstraintGroup : AssocAction
  {
    /// <summary>
    /// Casts in this class are unchecked, so only 0 to 6 map to named members.
    /// </summary>
    public enum SolutionStatusType 
    {
      WellDefined = 0,
      UnderConstrained = 1, 
      OverConstrained = 2, 
      Inconsistent = 3, 
      NotEvaluated = 4, 
      NotAvailable = 5, 
      RejectedByClient = 6
    }

    internal unsafe ZcDbAssoc2dConstraintGroup* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcDbAssoc2dConstraintGroup*)ptr.ToPointer();
    }

    protected internal Assoc2dConstraintGroup ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
    
    /// <summary>
    /// The int from rem is cast directly, so 2 reads as OverConstrained, and 9 becomes an unnamed
    /// enum value rather than an error. A null constraint throws NullReferenceException when its
    /// pointer is fetched, before the native call.
    /// </summary>
    public SolutionStatusType ConstraintStatus ( GeometricalConstraint constraint )
    {
        unsafe
        {
            return (SolutionStatusType)Module1.rem( GetUnmanagedObject(), constraint.GetUnmanagedObject() );
        }
    }

    public unsafe void DeleteConstraint ( GeometricalConstraint geomConst )
    {
        Interop.Check( Module1.rek( GetUnmanagedObject(), geomConst.GetUnmanagedObject() ) );
    }

    public unsafe void GeometryMirrored ( AssocGeomDependency geomDependency )
    {
        Interop.Check( Module1.rej( GetUnmanagedObject(), geomDependency.GetUnmanagedObject() ) );
    }

    public SolutionStatusType GeometryStatus ( ConstrainedGeometry consGeom )
    {
        unsafe
        {
            return (SolutionStatusType)Module1.rei( GetUnmanagedObject(), consGeom.GetUnmanagedObject() );
        }
    }

    public ConstraintGroupNode GetGroupNode ( uint nodeId )
    {
        unsafe
        {
            // The pointer is wrapped with autoDelete false. If RXObject.Create returns an object
            // that is not a ConstraintGroupNode, the cast throws InvalidCastException; a null
            // result passes through as null.
            return (ConstraintGroupNode)RXObject.Create( new IntPtr(Module1.reg( GetUnmanagedObject(), nodeId )), false );
        }
    }

    /// <summary>
    /// Each call builds a new wrapper with autoDelete false around the pointer from ree, so two
    /// calls never return the same managed object.
    /// </summary>
    public static Assoc2dConstraintCallback GlobalCallback ()
    {
        unsafe
        {
            return new Assoc2dConstraintCallback( Module1.ree(), false );
        }
    }

    public unsafe void RegenDimensionSystem ()
    {
        Module1.rec( GetUnmanagedObject() );
    }

    /// <summary>
    /// A null callback throws NullReferenceException, because its pointer is read before reb is
    /// called.
    /// </summary>
    public static unsafe void RemoveGlobalCallback ( Assoc2dConstraintCallback callback )
    {
        Module1.reb( callback.GetUnmanagedObject() );
    }

    public unsafe SolutionStatusType SolutionStatus ( [MarshalAs(UnmanagedType.I1)] bool alsoCheckForConstraints )
    {
        return (SolutionStatusType)Module1.rea( GetUnmanagedObject(), alsoCheckForConstraints );
    }

    public unsafe int GetDOF 
    { 
        get
        {
            return Module1.rdu( GetUnmanagedObject() );  
        }
    }

    /// <summary>
    /// Write-only, with no getter; a null plane throws NullReferenceException when its pointer is
    /// read.
    /// </summary>
    public unsafe EvnoTec.ZaldeLix.Geometry.Plane WorkPlane
    {
        set
        {
          Module1.rdr( GetUnmanagedObject(), value.GetUnmanagedObject() );
        }
    }
  }
}
