/*
 * Wraps a native flip parameter below Block2PointParameter. Its GetUnmanagedObject hides the
 * inherited one, so the pointer type returned depends on the reference's static type.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockFlipParameter")]
  public class BlockFlipParameter : Block2PointParameter
  {
    internal BlockFlipParameter(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockFlipParameter* GetUnmanagedObject()
    {
      return (ZcDbBlockFlipParameter*) this.UnmanagedObject.ToPointer();
    }
  }
}
