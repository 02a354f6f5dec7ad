/*
 * Wraps a native face style object. The static Create wraps an existing native pointer with a
 * caller-chosen auto-delete flag, and ICloneable.Clone returns the typed Clone as object.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  using System;
  using System.Runtime.Remoting;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcGiFaceStyle")]
  public sealed partial class FaceStyle : RXObject, ICloneable
  {
    protected internal FaceStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static FaceStyle Create(IntPtr unmanagedPointer, bool bAutoDelete) => new FaceStyle(unmanagedPointer, bAutoDelete);

    internal unsafe ZcGiFaceStyle* GetUnmanagedObject() => this == null ? null : (ZcGiFaceStyle*) this.UnmanagedObject.ToPointer();

    object ICloneable.Clone() => this.Clone();
  }
}
