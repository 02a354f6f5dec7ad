/*
 * Internal sealed concrete form of LightTraits whose one constructor forwards the native pointer
 * and autoDelete flag.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;

    internal sealed class ImpLightTraits : LightTraits
    {
        // Methods
        public ImpLightTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
