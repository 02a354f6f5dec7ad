/*
 * Wraps a native proxy database object; only pointer access and construction are defined here.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbProxyObject")]
  public class ProxyObject : DBObject
  {
    /// <summary>
    /// Reinterprets the base handle, or returns a null pointer for a wrapper that compares equal to
    /// null.
    /// </summary>
    internal unsafe ZcDbProxyObject* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbProxyObject*) 0L;
      else
        return (ZcDbProxyObject*) this.UnmanagedObject.ToPointer();
    }

    protected internal ProxyObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
