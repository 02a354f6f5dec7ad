/*
 * Names table break flow directions as single bits; no member is zero.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableBreakFlowDirection
    {
        Right = 0x1,
        DownOrUp = 0x2,
        Left = 0x4
    }
}
