/*
 * Bit options for filling table cells, such as direction, series generation and overwrite rules.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableFillOptions
    {
        None = 0x0,
        Row = 0x1,
        Reverse = 0x2,
        GenerateSeries = 0x4,
        CopyContent = 0x8,
        CopyFormat = 0x10,
        OverwriteReadOnlyContent = 0x20,
        OverwriteReadOnlyFormat = 0x40
    }
}
