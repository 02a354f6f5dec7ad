/// <summary>
/// Holds one static, assembly-wide DbResourceUtil reference, which starts as null.
/// </summary>
internal class Globals
{
    public static RaltaRen.DbResourceUtil gDbResUtil = null;
}
