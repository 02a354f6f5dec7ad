namespace EvnoTec.ZaldeLix.Colors
{
    /// <summary>
    /// The color of an entity as the native engine stores it (ZcCmEntityColor): one packed value.
    /// </summary>
    public struct EntityColor
    {
        private int m_value;
    }
}
