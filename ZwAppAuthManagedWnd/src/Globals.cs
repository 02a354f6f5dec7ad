/// <summary>
/// Static slots sharing one Trial, Retry and About instance app-wide; each is null until set.
/// </summary>
internal class Globals
{
    public static ZwAppAuthManagedWnd.Trial g_wndTrialWnd;
    public static ZwAppAuthManagedWnd.Retry g_wndRetryWnd;
    public static ZwAppAuthManagedWnd.About g_wndAboutWnd;
}
