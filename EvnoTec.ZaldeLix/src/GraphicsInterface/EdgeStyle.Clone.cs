using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  public sealed partial class EdgeStyle
  {
    /// <summary>
    /// A native copy of its own, owned by the new wrapper.
    /// </summary>
    public unsafe EdgeStyle Clone() => new EdgeStyle((IntPtr)Module1.EdgeStyleCopy(GetUnmanagedObject()), true);
  }
}
