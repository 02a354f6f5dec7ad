/*
 * Table breaking options as single bits combined with OR; None is zero.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableBreakOptions
    {
        None = 0x0,
        EnableBreaking = 0x1,
        RepeatTopLabels = 0x2,
        RepeatBottomLabels = 0x4,
        AllowManualPositions = 0x8,
        AllowManualHeights = 0x10
    }
}
