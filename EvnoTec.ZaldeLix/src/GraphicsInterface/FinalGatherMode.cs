namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Value 3 is Cast plus Receive, 1 OR 2, so the bits combine. There is no Flags attribute, so
    /// the combined state has its own member.
    /// </summary>
    public enum FinalGatherMode
    {
        /// Summary:
        ///     The object will not cast or receive final-gather illumination
        FinalGatherNone = 0,
        /// Summary:
        ///     The object will cast final-gather illumination
        FinalGatherCast = 1,
        /// Summary:
        ///     The object will receive final-gather illumination
        FinalGatherReceive = 2,
        /// Summary:
        ///     The object will cast and receive final-gather illumination
        FinalGatherCastAndReceive = 3
    }
}
