/*
 * Wraps a native tag element under TagEvalConnectable. GetUnmanagedObject casts the stored pointer
 * to ZcDbTagElement* and hides the inherited version.
 */
namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;
  
  [Wrapper("ZcDbTagElement")]
  public class TagElement : TagEvalConnectable
  {
    internal TagElement(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbTagElement* GetUnmanagedObject()
    {
      return (ZcDbTagElement*) this.UnmanagedObject.ToPointer();
    }
  }
}
