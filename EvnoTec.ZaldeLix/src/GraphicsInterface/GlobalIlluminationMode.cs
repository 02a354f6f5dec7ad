namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Value 3 equals Cast OR Receive, so tests can check each bit. Without a Flags attribute, the
    /// combined state has its own member.
    /// </summary>
    public enum GlobalIlluminationMode
    {
        /// Summary:
        ///     The object will not cast or receive global illumination
        GlobalIlluminationNone = 0,
        /// Summary:
        ///     The object will cast global illumination
        GlobalIlluminationCast = 1,
        /// Summary:
        ///     The object will receive global illumination
        GlobalIlluminationReceive = 2,
        /// Summary:
        ///     The object will cast and receive global illumination
        GlobalIlluminationCastAndReceive = 3
    }
}
