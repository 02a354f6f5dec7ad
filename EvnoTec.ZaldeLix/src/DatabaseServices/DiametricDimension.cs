/*
 * Wraps a native diametric dimension entity and adds only a typed pointer accessor over Dimension;
 * the TypeDescriptionProvider attribute routes component-model property lookups through a provider
 * generic over this class.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.ComponentModel;
  using EvnoTec.ZaldeLix.ComponentModel;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbDiametricDimension")]
  [TypeDescriptionProvider(typeof (TypeDescriptionProvider<DiametricDimension>))]
  public class DiametricDimension : Dimension
  {
    internal unsafe ZcDbDiametricDimension* GetUnmanagedObject() => this == null ? null : (ZcDbDiametricDimension*) this.UnmanagedObject.ToPointer();

    protected internal DiametricDimension(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
