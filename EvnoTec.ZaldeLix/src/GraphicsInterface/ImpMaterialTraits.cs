/*
 * Internal sealed concrete form of MaterialTraits whose one constructor passes the native pointer
 * and autoDelete flag to the base.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;

    internal sealed class ImpMaterialTraits : MaterialTraits
    {
        // Methods
        public ImpMaterialTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
