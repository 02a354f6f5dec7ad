using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public sealed partial class GenericTexture
    {
        /// <summary>
        /// A new native GenericTexture of its own, owned by the wrapper.
        /// </summary>
        public unsafe GenericTexture() : this((IntPtr)Module1.GenericTextureNew(), true)
        {
        }
    }
}
