/*
 * Wraps a native vertex reference as a managed SubentRef, with a pass-through constructor and
 * native pointer access.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbVertexRef")]
  public class VertexRef : SubentRef
  {
    protected internal VertexRef(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcDbVertexRef* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbVertexRef*) 0L;
      else
        return (ZcDbVertexRef*) this.UnmanagedObject.ToPointer();
    }
  }
}
