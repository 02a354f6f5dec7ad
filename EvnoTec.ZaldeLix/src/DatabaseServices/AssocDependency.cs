/*
 * Wraps a native associative dependency as a DBObject, with each member forwarding this
 * dependency's pointer to one Module1 entry point. The two comparison methods accept a null other
 * dependency and send a null pointer instead of throwing. Read-write properties use separate entry
 * points to get and set. DependentOnCompoundObject allocates and builds a native compound id,
 * passes it to scj and returns it in a new CompoundObjectId wrapper.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ Wrapper( "AcDbAssocDependency" ) ]
  public class AssocDependency : DBObject
  {
    protected internal AssocDependency ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
    
    public unsafe void Evaluate ()
    {
        Module1.sde( GetUnmanagedObject() );
    }

    internal unsafe ZcDbAssocDependency* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcDbAssocDependency*)ptr.ToPointer();
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsDependentOnTheSameThingAs ( AssocDependency otherDependency )
    {
        ZcDbAssocDependency* otherImpObj;
        // A null argument becomes a null native pointer rather than a NullReferenceException, so
        // sdb decides the null case; IsEqualTo follows the same rule with sda.
        if ( null == otherDependency ) {
          otherImpObj = null;
        }
        else {
          otherImpObj = otherDependency.GetUnmanagedObject();
        }
        return Module1.sdb(this.GetUnmanagedObject(), otherImpObj );
    }

    [ return : MarshalAs( UnmanagedType.I1 ) ]
    public unsafe bool IsEqualTo ( AssocDependency otherDependency )
    {
        ZcDbAssocDependency* otherImpObj;
        if ( null == otherDependency ) {
          otherImpObj = null;
        }
        else {
          otherImpObj = otherDependency.GetUnmanagedObject();
        }
        return Module1.sda(this.GetUnmanagedObject(), otherImpObj );
    }

    public unsafe bool IsActionEvaluationInProgress { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scu( GetUnmanagedObject() ); }}

    public unsafe bool IsDependentOnObjectReadOnly { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.sct( GetUnmanagedObject() ); }}

    public unsafe bool IsRelevantChange { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scs( GetUnmanagedObject() ); }}

    public unsafe bool HasCachedValue { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scr( GetUnmanagedObject() ); }}

    /// <summary>
    /// Reading goes through scq and writing through scp; Order and the three flag properties below
    /// split their getters and setters the same way.
    /// </summary>
    public unsafe bool IsDelegatingToOwningAction { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scq( GetUnmanagedObject() ); }
    
      [ param : MarshalAs( UnmanagedType.I1 ) ]
      set {
        Module1.scp( GetUnmanagedObject(), value ); }}

    public unsafe ErrorStatus DependentOnObjectStatus {
      get {
        return (ErrorStatus)Module1.sco( GetUnmanagedObject() ); }}

    public unsafe bool IsAttachedToObject { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.kph( GetUnmanagedObject() ); }}

    public unsafe bool IsDependentOnCompoundObject { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.sck( GetUnmanagedObject() ); }}

    public unsafe CompoundObjectId DependentOnCompoundObject {
      get {
        ZcDbCompoundObjectId* compoundId;
        // Each read allocates a new 16-byte buffer, so every call produces a distinct native
        // object and a distinct wrapper.
        ZcDbCompoundObjectId* buffer = (ZcDbCompoundObjectId*)Module1.@new( 16 );
        // The flag is set in both branches, so the finally block frees the buffer only if rim
        // throws partway; on success the buffer outlives this method.
        bool constructed = false;
        try
        {
          if ( buffer != null )
          {
            compoundId = Module1.rim( buffer );
            constructed = true;
          }
          else
          {
            compoundId = null;
            constructed = true;
          }
        }
        finally
        {
          if ( !constructed )
          {
            Module1.delete( buffer, 16 );
          }
        }
        // scj receives the built object together with this dependency's pointer before the object
        // is wrapped.
        Module1.scj( this.GetUnmanagedObject(), compoundId );
        // autoDelete is true here, unlike the wrappers Assoc2dConstraintGroup builds with false.
        return new CompoundObjectId( new IntPtr( compoundId ), true ); }}

    public unsafe Int32 Order {
      get {
        return Module1.sch( GetUnmanagedObject() ); }
    
      set {
        Module1.scg( GetUnmanagedObject(), value ); }}

    public unsafe bool IsObjectStateDependent { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scf( GetUnmanagedObject() ); }
    
      [ param : MarshalAs( UnmanagedType.I1 ) ]
      set {
        Module1.sce( GetUnmanagedObject(), value ); }}

    public unsafe bool IsWriteDependency { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scd( GetUnmanagedObject() ); }
    
      [ param : MarshalAs( UnmanagedType.I1 ) ]
      set {
        Module1.scc( GetUnmanagedObject(), value ); }}

    public unsafe bool IsReadDependency { 
      [ return : MarshalAs( UnmanagedType.I1 ) ]
      get {
        return Module1.scb( GetUnmanagedObject() ); }
    
      [ param : MarshalAs( UnmanagedType.I1 ) ]
      set {
        Module1.sca( GetUnmanagedObject(), value ); }}

    /// <summary>
    /// The setter always passes true as scx's third argument and checks no status, unlike
    /// AssocAction.Status; the getter reads through sbz.
    /// </summary>
    public unsafe AssocStatus Status {
      set {
        Module1.scx( GetUnmanagedObject(), (ZcDbAssocStatus)value, true ); }
    
      get {
        return (AssocStatus)Module1.sbz( GetUnmanagedObject() ); }}
  }
}
