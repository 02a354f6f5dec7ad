/*
 * Wraps a native proxy entity as a sealed managed Entity. It only offers the native pointer
 * through GetUnmanagedObject and forwards construction arguments to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbProxyEntity")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.ProxyEntity>))]
  public sealed class ProxyEntity : Entity
  {
    /// <summary>
    /// Yields a null pointer when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDbProxyEntity* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbProxyEntity*) 0L;
      else
        return (ZcDbProxyEntity*) this.UnmanagedObject.ToPointer();
    }

    internal ProxyEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
