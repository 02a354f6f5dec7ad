/*
 * Sealed ViewportDraw subclass whose constructor passes the native pointer and ownership flag to
 * the base.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal sealed partial class ImpViewportDraw : ViewportDraw
    {
        public ImpViewportDraw(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
