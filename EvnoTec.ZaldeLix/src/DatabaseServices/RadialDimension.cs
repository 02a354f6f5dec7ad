/*
 * Wraps a native radial dimension as a managed Dimension. GetUnmanagedObject reinterprets the base
 * handle as the native type, and the constructor only forwards the pointer and autoDelete flag.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRadialDimension")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.RadialDimension>))]
  public class RadialDimension : Dimension
  {
    /// <summary>
    /// Returns a null pointer when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDbRadialDimension* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRadialDimension*) 0L;
      else
        return (ZcDbRadialDimension*) this.UnmanagedObject.ToPointer();
    }

    protected internal RadialDimension(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
