/*
 * Wraps a native associative action as a DBObject. Nearly every member takes this action's pointer
 * from GetUnmanagedObject, adds its arguments' pointers and calls one Module1 entry point. Bool,
 * priority and status results come back directly or through an enum cast. Members that get a
 * status back pass it to Interop.Check, while Evaluate, DragStatus, EvaluateDependency and the
 * others call straight through. The Status setter and SetStatus share the same native call, rzr.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591

  [ Wrapper( "AcDbAssocAction" ) ]
  public class AssocAction : DBObject
  {
    protected internal AssocAction ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
    
    /// <summary>
    /// Every argument here is dereferenced to get its pointer, so null throws
    /// NullReferenceException in this class. AssocDependency.IsEqualTo instead maps a null argument
    /// to a null pointer.
    /// </summary>
    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool AreDependenciesEqual ( AssocDependency dependency1, AssocDependency dependency2 )
    {
        return Module1.sap( GetUnmanagedObject(), dependency1.GetUnmanagedObject(), dependency2.GetUnmanagedObject() );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool AreDependenciesOnTheSameThing ( AssocDependency dependency1, AssocDependency dependency2 )
    {
        return Module1.sao( GetUnmanagedObject(), dependency1.GetUnmanagedObject(), dependency2.GetUnmanagedObject() );
    }

    public unsafe void DependentObjectCloned ( AssocDependency dependency, DBObject dbObj, DBObject newObj )
    {
        Module1.san( GetUnmanagedObject(), dependency.GetUnmanagedObject(), dbObj.GetUnmanagedObject(), newObj.GetUnmanagedObject() );
    }

    /// <summary>
    /// The managed enum is cast to ZcDb.DragStat by number, so the two enums must keep matching
    /// values.
    /// </summary>
    public unsafe void DragStatus ( DragStatus status )
    {
        Module1.sam( GetUnmanagedObject(), (ZcDb.DragStat)status );
    }

    public unsafe void Evaluate ( AssocEvaluationCallback evaluationCallback )
    {
        Module1.sal( GetUnmanagedObject(), evaluationCallback.GetUnmanagedObject() );
    }

    public unsafe void EvaluateDependencies ()
    {
        Interop.Check( Module1.sak( GetUnmanagedObject() ) );
    }

    public unsafe void EvaluateDependency ( AssocDependency dependency )
    {
        Module1.saj( GetUnmanagedObject(), dependency.GetUnmanagedObject() );
    }

    public unsafe AssocEvaluationPriority EvaluationPriority ()
    {
        return (AssocEvaluationPriority)Module1.sai( GetUnmanagedObject() );
    }

    /// <summary>
    /// This is static, so the query starts from dbObj rather than an action. The two flags are
    /// forwarded as given, and actionIds is passed as its own unmanaged pointer.
    /// </summary>
    public static unsafe void GetActionsDependentOnObject ( DBObject dbObj, [MarshalAs(UnmanagedType.I1)] bool readDependenciesWanted, [MarshalAs(UnmanagedType.I1)] bool writeDependenciesWanted, ObjectIdCollection actionIds )
    {
        Interop.Check( Module1.sah( dbObj.GetUnmanagedObject(), readDependenciesWanted, writeDependenciesWanted, actionIds.GetUnmanagedObject() ) );
    }

    public unsafe void GetDependentActionsToEvaluate ( ActionsToEvaluateCallback actionsToEvaluateCallback )
    {
        Module1.saf( GetUnmanagedObject(), actionsToEvaluateCallback.GetUnmanagedObject() );
    }

    /// <summary>
    /// Hides DBObject's GetUnmanagedObject with the ZcDbAssocAction pointer type.
    /// Assoc2dConstraintGroup hides it again, and the reference's static type picks which one runs.
    /// </summary>
    internal unsafe ZcDbAssocAction* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcDbAssocAction*)ptr.ToPointer();
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool HasDependencyCachedValue ( AssocDependency dependency )
    {
        return Module1.sad( GetUnmanagedObject(), dependency.GetUnmanagedObject() );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsEqualTo ( AssocAction otherAction )
    {
        return Module1.sac( GetUnmanagedObject(), otherAction.GetUnmanagedObject() );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsExternalDependency ( AssocDependency dependency )
    {
        return Module1.sab( GetUnmanagedObject(), dependency.GetUnmanagedObject() );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsOwnedDependency ( AssocDependency dependency )
    {
        return Module1.saa( GetUnmanagedObject(), dependency.GetUnmanagedObject() );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsRelevantDependencyChange ( AssocDependency dependency )
    {
        return Module1.rzz( GetUnmanagedObject(), dependency.GetUnmanagedObject() );
    }

    public unsafe void OwnedDependencyStatusChanged ( AssocDependency ownedDependency, AssocStatus previousStatus )
    {
        // previousStatus is cast to ZcDbAssocStatus by number, the same conversion SetStatus and
        // the Status setter use.
        Interop.Check( Module1.rzx( GetUnmanagedObject(), ownedDependency.GetUnmanagedObject(), (ZcDbAssocStatus)previousStatus ) );
    }

    public unsafe void PostProcessAfterDeepClone ( IdMapping idMap )
    {
        Interop.Check( Module1.rzw( GetUnmanagedObject(), idMap.GetUnmanagedObject() ) );
    }

    public unsafe void PostProcessAfterDeepCloneCancel ( IdMapping idMap )
    {
        Interop.Check( Module1.rzv( GetUnmanagedObject(), idMap.GetUnmanagedObject() ) );
    }

    public static  void RemoveActionsControllingObject ( ObjectId objID, Int32 readOnlyDependencyHandling, ObjectId objectToRedirectReadOnlyDependenciesTo )
    {            
    }
    
    public static  void RemoveActionsControllingObject ( ObjectId objID, Int32 readOnlyDependencyHandling )
    {            
    }
    
    public static  void RemoveActionsControllingObject ( ObjectId objID )
    {            
    }

    
    public unsafe void RemoveAllDependencies ( [MarshalAs(UnmanagedType.I1)] bool alsoEraseIt )
    {
        Interop.Check( Module1.rzu( GetUnmanagedObject(), alsoEraseIt ) );
    }

    /// <summary>
    /// Assigning Status = s makes exactly the call SetStatus(s, true, false).
    /// </summary>
    public unsafe void SetStatus ( AssocStatus newStatus, [MarshalAs(UnmanagedType.I1)] bool notifyOwningNetwork, [MarshalAs(UnmanagedType.I1)] bool setInOwnedActions )
    {
        Interop.Check( Module1.rzr( GetUnmanagedObject(), (ZcDbAssocStatus)newStatus, notifyOwningNetwork, setInOwnedActions ) );
    }

    public unsafe bool IsActionEvaluationInProgress { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.rzp( GetUnmanagedObject() ); }}

    /// <summary>
    /// The setter always notifies the owning network and never sets owned actions. The getter reads
    /// through a different entry point, rzn.
    /// </summary>
    public unsafe AssocStatus Status {
      set {
        Interop.Check( Module1.rzr( GetUnmanagedObject(), (ZcDbAssocStatus)value, true, false ) ); }
    
      get {
        return (AssocStatus)Module1.rzn( GetUnmanagedObject() ); }}

    public unsafe bool IsActionBodyAProxy { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.rzm( GetUnmanagedObject() ); }}
  }
}
