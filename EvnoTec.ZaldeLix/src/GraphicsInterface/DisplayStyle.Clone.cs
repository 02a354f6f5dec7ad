using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  public sealed partial class DisplayStyle
  {
    /// <summary>
    /// A native copy of its own, owned by the new wrapper.
    /// </summary>
    public unsafe DisplayStyle Clone() => new DisplayStyle((IntPtr)Module1.DisplayStyleCopy(GetUnmanagedObject()), true);
  }
}
