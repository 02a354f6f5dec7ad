using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public sealed partial class WoodTexture
    {
        /// <summary>
        /// A new native WoodTexture of its own, owned by the wrapper.
        /// </summary>
        public unsafe WoodTexture() : this((IntPtr)Module1.WoodTextureNew(), true)
        {
        }
    }
}
