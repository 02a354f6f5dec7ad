/*
 * Bit options for walking table cells: what to iterate, and which cells to skip.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableEnumeratorOption
    {
        None = 0x0,
        IterateSelection = 0x1,
        IterateRows = 0x2,
        IterateColumns = 0x4,
        SkipReadOnlyContent = 0x10,
        SkipReadOnlyFormat = 0x20,
        SkipMerged = 0x40
    }
}
