/*
 * Wraps a native raster-variables database object; only pointer access and construction are
 * defined here.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRasterVariables")]
  public class RasterVariables : DBObject
  {
    internal unsafe ZcDbRasterVariables* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRasterVariables*) 0L;
      else
        return (ZcDbRasterVariables*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Only forwards the pointer and autoDelete flag to DBObject.
    /// </summary>
    protected internal RasterVariables(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
