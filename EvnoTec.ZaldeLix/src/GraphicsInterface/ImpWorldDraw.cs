/*
 * WorldDraw subclass whose constructor forwards the native pointer and ownership flag.
 */
using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    partial class ImpWorldDraw : WorldDraw
    {
        public ImpWorldDraw(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
