/*
 * Wraps a native flip tag below Block2PointTag. Its GetUnmanagedObject hides the inherited method,
 * so the static type picks which version runs.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockFlipTag")]
  public class BlockFlipTag : Block2PointTag
  {
    internal BlockFlipTag(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockFlipTag* GetUnmanagedObject()
    {
      return (ZcDbBlockFlipTag*) this.UnmanagedObject.ToPointer();
    }
  }
}
