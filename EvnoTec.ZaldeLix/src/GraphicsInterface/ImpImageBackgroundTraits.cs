/*
 * Internal sealed concrete form of ImageBackgroundTraits whose one constructor passes the native
 * pointer and autoDelete flag to the base.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;

    internal sealed class ImpImageBackgroundTraits : ImageBackgroundTraits
    {
        // Methods
        public ImpImageBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
