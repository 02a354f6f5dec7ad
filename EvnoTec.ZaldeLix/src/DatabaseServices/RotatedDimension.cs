using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Summary description for RotatedDimension.  
  /// </summary>
  /// 
  [Wrapper("ZcDbRotatedDimension")]
  [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.RotatedDimension, EvtaRen]], EvtaRen")]
  public class RotatedDimension : Dimension
  {
    /// <summary>
    /// Casts the base handle to the native rotated dimension type for interop calls.
    /// </summary>
    internal unsafe ZcDbRotatedDimension* GetUnmanagedObject()
    {
      if(this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbRotatedDimension*)h.ToPointer());
    }
    /// <summary>
    /// EvnoTec.ZaldeLix.DatabaseServices.RotatedDimension is used as a return type.Convert
    /// a returned pointer of System.IntPtr 
    /// into a EvnoTec.ZaldeLix.DatabaseServices.RotatedDimension
    /// </summary>
    protected internal RotatedDimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
