/*
 * Sync direction between source and data, 1 or 2; no member is zero.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum UpdateDirection
    {
        SourceToData = 1,
        DataToSource = 2
    }
}
