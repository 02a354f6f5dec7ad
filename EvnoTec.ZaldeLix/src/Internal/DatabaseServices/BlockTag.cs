/*
 * Base wrapper for native block tags under TagElement. GetUnmanagedObject casts the stored pointer
 * to ZcDbBlockTag* and hides the inherited method.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockTag")]
  public class BlockTag : TagElement
  {
    internal BlockTag(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockTag* GetUnmanagedObject()
    {
      return (ZcDbBlockTag*) this.UnmanagedObject.ToPointer();
    }
  }
}
