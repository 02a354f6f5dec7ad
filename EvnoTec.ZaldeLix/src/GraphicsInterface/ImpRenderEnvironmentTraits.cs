/*
 * Internal sealed concrete form of RenderEnvironmentTraits whose one constructor passes the native
 * pointer and autoDelete flag to the base unchanged.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;

    internal sealed class ImpRenderEnvironmentTraits : RenderEnvironmentTraits
    {
        // Methods
        public ImpRenderEnvironmentTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
