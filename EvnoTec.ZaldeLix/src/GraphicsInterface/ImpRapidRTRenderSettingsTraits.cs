namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sealed concrete type for RapidRT render settings, built only from an existing native
    /// pointer.
    /// </summary>
    internal sealed partial class ImpRapidRTRenderSettingsTraits : RapidRTRenderSettingsTraits
    {
        // Methods
        public ImpRapidRTRenderSettingsTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
