/*
 * Wraps a native display style object and makes it cloneable: the explicit ICloneable.Clone
 * returns the class's own Clone as object. Create is an instance method here, so building a
 * wrapper through it needs an existing instance.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  using System;
  using System.Runtime;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>DisplayStyle instances are containers for attribute-overriding</summary>
  [Wrapper("ZcGiDisplayStyle")]
  public sealed partial class DisplayStyle : RXObject, ICloneable
  {
    protected internal DisplayStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    object ICloneable.Clone() => this.Clone();

    internal DisplayStyle Create(IntPtr unmanagedPointer, bool bAutoDelete) => new DisplayStyle(unmanagedPointer, bAutoDelete);

    internal unsafe ZcGiDisplayStyle* GetUnmanagedObject() => this == null ? null : (ZcGiDisplayStyle*) this.UnmanagedObject.ToPointer();
  }
}
