/*
 * Holds a native auto-constrain evaluation callback pointer in m_pImpObj and follows the
 * IDisposable pattern. Calling Dispose runs GenDestructor through the protected overload and then
 * suppresses finalization for this instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{   
#pragma warning disable 1591


  [ System.ComponentModel.TypeDescriptionProvider( "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AutoConstrainEvaluationCallback, acdbmgd]], acdbmgd" ) ]
  [ Wrapper( "AcAutoConstrainEvaluationCallback" ) ]
  public partial class AutoConstrainEvaluationCallback : System.IDisposable
  {
    /// <summary>
    /// Null until assigned; GetUnmanagedObject returns it without any check or cast.
    /// </summary>
    private unsafe ZcAutoConstrainEvaluationCallback* m_pImpObj = null;
    private bool m_bAutoDelete;
    private bool m_bImpObjIsRCW;

    internal unsafe ZcAutoConstrainEvaluationCallback* GetUnmanagedObject()
    {
      return m_pImpObj;
    }

    /// <summary>
    /// GenDestructor runs only when disposing is true, so a call with false leaves the native
    /// object alone.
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
