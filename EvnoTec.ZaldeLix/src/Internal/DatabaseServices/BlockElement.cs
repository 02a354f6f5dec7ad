/*
 * Wraps a native block element under EvalConnectable. It exposes the stored pointer as
 * ZcDbBlockElement* for native calls, cast without any check of the object's real type.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbBlockElement")]
  public class BlockElement : EvalConnectable
  {
    internal BlockElement(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbBlockElement* GetUnmanagedObject()
    {
      return (ZcDbBlockElement*) this.UnmanagedObject.ToPointer();
    }
  }
}
