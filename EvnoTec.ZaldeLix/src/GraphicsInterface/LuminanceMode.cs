namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Defines the display luminance mode.
    /// </summary>
    public enum LuminanceMode
    {
        /// <summary>
        /// Self-illumination mode
        /// </summary>
        SelfIllumination,

        /// <summary>
        /// Full luminance mode
        /// </summary>
        Luminance
    }
}
