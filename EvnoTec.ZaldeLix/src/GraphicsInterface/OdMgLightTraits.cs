using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using static EvnoTec.ZaldeLix.Runtime.Interop.Common;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// OdMgLightTraits
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct OdMgLightTraits
    {
        /// <summary>
        /// This eight-byte field fills half the declared size, and the layout attribute pads the
        /// rest.
        /// </summary>
        private long unmngPointer;
    }
}
