/*
 * Xref notification results, implicitly numbered 0 (None) through 4.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum XrefNotificationStatus
    {
        None,
        ResolvedMatch,
        ResolvedElsewhere,
        ResolvedWithUpdate,
        ResolvedUpdateAvailable
    }
}
