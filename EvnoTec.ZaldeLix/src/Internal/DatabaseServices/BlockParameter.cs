/*
 * Base wrapper for native block parameters. GetUnmanagedObject reinterprets the stored pointer as
 * ZcDbBlockParameter* and hides BlockElement's version of the method.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockParameter")]
  public class BlockParameter : BlockElement
  {
    internal BlockParameter(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockParameter* GetUnmanagedObject()
    {
      return (ZcDbBlockParameter*) this.UnmanagedObject.ToPointer();
    }
  }
}
