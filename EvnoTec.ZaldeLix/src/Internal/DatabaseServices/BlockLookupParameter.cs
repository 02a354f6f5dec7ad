/*
 * Wraps a native lookup parameter below Block1PointParameter. GetUnmanagedObject hides the
 * inherited one and casts the stored pointer without checking.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockLookupParameter")]
  public class BlockLookupParameter : Block1PointParameter
  {
    internal BlockLookupParameter(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockLookupParameter* GetUnmanagedObject()
    {
      return (ZcDbBlockLookupParameter*) this.UnmanagedObject.ToPointer();
    }
  }
}
