/*
 * Wraps a native large radial dimension as a managed Dimension, separate from RadialDimension.
 * GetUnmanagedObject gives the native type, and the constructor forwards the pointer and
 * autoDelete flag.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<EvnoTec.ZaldeLix.DatabaseServices.RadialDimensionLarge>))]
  [Wrapper("ZcDbRadialDimensionLarge")]
  public class RadialDimensionLarge : Dimension
  {
    /// <summary>
    /// Returns a null pointer when this wrapper compares equal to null.
    /// </summary>
    internal unsafe ZcDbRadialDimensionLarge* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRadialDimensionLarge*) 0L;
      else
        return (ZcDbRadialDimensionLarge*) this.UnmanagedObject.ToPointer();
    }

    protected internal RadialDimensionLarge(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
