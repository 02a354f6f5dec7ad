using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public sealed partial class MarbleTexture
    {
        /// <summary>
        /// A new native MarbleTexture of its own, owned by the wrapper.
        /// </summary>
        public unsafe MarbleTexture() : this((nint)Module1.MarbleTextureNew(), true)
        {
        }
    }
}
