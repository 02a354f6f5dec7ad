using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  public sealed partial class FaceStyle
  {
    /// <summary>
    /// A native copy of its own, owned by the new wrapper.
    /// </summary>
    public unsafe FaceStyle Clone() => new FaceStyle((IntPtr)Module1.FaceStyleCopy(GetUnmanagedObject()), true);
  }
}
