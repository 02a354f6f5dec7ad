namespace EvnoTec.ZaldeLix.Colors
{
    /// <summary>
    /// The color of an entity as the native engine stores it (ZcCmEntityColor): one packed value,
    /// which is also what two colors are compared by.
    /// </summary>
    public struct EntityColor
    {
        internal int m_whole;
    }
}
