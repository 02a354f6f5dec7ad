namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Helpers for the API's exceptions, imported with `using static` by the geometry and database
    /// classes. No helper is called yet.
    /// </summary>
    public static class ExceptionExtensions
    {
    }
}
