/*
 * Channel bits marked Flags; UseAll 0x7f is 1+2+4+8+16+32+64, every listed channel.
 */
using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Flags]
    public enum ChannelFlags
    {
        None = 0x0,
        UseDiffuse = 0x1,
        UseSpecular = 0x2,
        UseReflection = 0x4,
        UseOpacity = 0x8,
        UseBump = 0x10,
        UseRefraction = 0x20,
        UseNormalMap = 0x40,
        UseAll = 0x7f
    }
}
