/*
 * Wraps a native edge style object. The static Create builds a wrapper around an existing native
 * pointer with the given auto-delete flag, and the explicit ICloneable.Clone returns the class's
 * own Clone as object.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  using System;
  using System.Runtime.Remoting;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcGiEdgeStyle")]
  public sealed partial class EdgeStyle : RXObject, ICloneable
  {
    protected internal EdgeStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static EdgeStyle Create(IntPtr unmanagedPointer, bool bAutoDelete) => new EdgeStyle(unmanagedPointer, bAutoDelete);

    internal unsafe ZcGiEdgeStyle* GetUnmanagedObject() => this == null ? null : (ZcGiEdgeStyle*) this.UnmanagedObject.ToPointer();

    object ICloneable.Clone() => this.Clone();
  }
}
