namespace CEXApp
{
    /// <summary>
    /// What the wrappers take from the running CAD instance (imported with using static).
    /// </summary>
    internal static class ThisCadInstance
    {
    }
}
