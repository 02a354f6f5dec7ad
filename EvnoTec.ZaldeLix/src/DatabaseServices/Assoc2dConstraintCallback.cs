/*
 * Holds a native 2D constraint callback pointer in m_pImpObj and releases it through the
 * IDisposable pattern. The public Dispose routes into the protected overload, which runs
 * GenDestructor, and then tells the garbage collector to skip finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Assoc2dConstraintCallback, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcDbAssoc2dConstraintCallback" ) ]
  public partial class Assoc2dConstraintCallback : System.IDisposable
  {
    /// <summary>
    /// Starts null, and GetUnmanagedObject hands it back unchanged, so callers get null while it is
    /// unset.
    /// </summary>
    private unsafe ZcDbAssoc2dConstraintCallback* m_pImpObj = null;
    private bool m_bAutoDelete;
    private bool m_bImpObjIsRCW;

    internal unsafe ZcDbAssoc2dConstraintCallback* GetUnmanagedObject()
    {
      return m_pImpObj;
    }

    /// <summary>
    /// Only a true argument runs GenDestructor; a call with false returns without doing anything.
    /// </summary>
    protected virtual void Dispose ( [ MarshalAs( UnmanagedType.I1 ) ] bool disposing )
    {
      if ( disposing )
      {
        GenDestructor();
      }
    }

    public void Dispose ()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

  }
}
