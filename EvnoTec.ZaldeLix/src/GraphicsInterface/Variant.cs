/*
 * Wraps a native graphics variant value with only an internal constructor and a typed native
 * pointer accessor, so code outside the library cannot construct one directly.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  using System;
  using System.Runtime.Remoting;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>Provide implementation class for GiVariant.</summary>
  [Wrapper("ZcGiVariant")]
  public sealed class Variant : RXObject
  {
    internal Variant(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcGiVariant* GetUnmanagedObject() => this == null ? null : (ZcGiVariant*) this.UnmanagedObject.ToPointer();
  }
}
