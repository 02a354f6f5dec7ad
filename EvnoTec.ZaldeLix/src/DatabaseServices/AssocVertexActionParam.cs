/*
 * Thin typed wrapper with no behaviour of its own: it forwards its pointer and auto-delete flag to
 * AssocActionParam and exposes the pointer as a ZcDbAssocVertexActionParam*.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcDbAssocVertexActionParam")]
  public class AssocVertexActionParam : AssocActionParam
  {
    internal unsafe ZcDbAssocVertexActionParam* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcDbAssocVertexActionParam*) num.ToPointer();
    }

    protected internal AssocVertexActionParam(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
