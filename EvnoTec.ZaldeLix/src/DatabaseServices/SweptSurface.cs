/*
 * Exposes a native swept surface's path and sweep profiles as Profile3d wrappers. Both getters
 * pass the pointer from GetUnmanagedObject to a native accessor and wrap the returned pointer. The
 * two wrappers are created with opposite ownership.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using System.Runtime.InteropServices;
using Runtime=EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for SweptSurface.  
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSweptSurface")]
  [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.Datab" +
      "aseServices.SweptSurface, EvtaRen]], EvtaRen")]
  public class SweptSurface : Surface
  {
    internal unsafe ZcDbSweptSurface* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSweptSurface*)h.ToPointer());
    }
    protected internal SweptSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// EvnoTec.ZaldeLix.DatabaseServices.SweptSurface.PathProfile Property (System.Object)
    /// </summary>
    /// 
    public unsafe Profile3d PathProfile {
      get {
        IntPtr ret = ((IntPtr)(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSweptSurface.pathProfile(GetUnmanagedObject())));
        // autoDelete is true, so this wrapper deletes the returned path profile when it is
        // destroyed.
        return ((Profile3d)(global::EvnoTec.ZaldeLix.Runtime.RXObject.Create(ret, true)));
      }
    }
    /// <summary>
    /// EvnoTec.ZaldeLix.DatabaseServices.SweptSurface.SweepProfile Property (System.Object)
    /// </summary>
    /// 
    public unsafe Profile3d SweepProfile {
      get {
        IntPtr ret = ((IntPtr)(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbSweptSurface.sweepProfile(GetUnmanagedObject())));
        // autoDelete is false here, unlike PathProfile, so the native sweep profile outlives this
        // wrapper. Changing either flag changes who is responsible for deleting that profile.
        return ((Profile3d)(global::EvnoTec.ZaldeLix.Runtime.RXObject.Create(ret, false)));
      }
    }
  }
}
