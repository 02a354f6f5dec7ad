/*
 * Wraps a native constrained implicit point as a ConstrainedPoint subclass. Its GetUnmanagedObject
 * casts UnmanagedObject to ZcConstrainedImplicitPoint*, hiding the parent's version. The
 * constructor passes the pointer and autoDelete flag straight to the base.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedImplicitPoint, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcConstrainedImplicitPoint" ) ]
  public class ConstrainedImplicitPoint : ConstrainedPoint
  {
    internal unsafe ZcConstrainedImplicitPoint* GetUnmanagedObject ()
    {
        IntPtr ptr = UnmanagedObject;
        return (ZcConstrainedImplicitPoint*)ptr.ToPointer();
    }

    protected internal ConstrainedImplicitPoint ( IntPtr unmanagedObjPtr, bool autoDelete ) : base( unmanagedObjPtr, autoDelete ) { }
  }
}
