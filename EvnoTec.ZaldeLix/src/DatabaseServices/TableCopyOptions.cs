/*
 * Options for copying table content, as single bits from 0x1 to 0x2000000 that combine with
 * bitwise OR; None is zero.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableCopyOptions
    {
        None = 0x0,
        ExpandOrContractTable = 0x1,
        SkipContent = 0x2,
        SkipValue = 0x4,
        SkipField = 0x8,
        SkipFormula = 0x10,
        SkipBlock = 0x20,
        SkipDataLink = 0x40,
        SkipLabelCell = 0x80,
        SkipDataCell = 0x100,
        SkipFormat = 0x200,
        SkipCellStyle = 0x400,
        ConvertFormatToOverrides = 0x800,
        SkipCellState = 0x1000,
        SkipContentFormat = 0x2000,
        SkipDissimilarContentFormat = 0x4000,
        SkipGeometry = 0x8000,
        SkipMerges = 0x10000,
        FillTarget = 0x20000,
        OverwriteReadOnlyContent = 0x40000,
        OverwriteReadOnlyFormat = 0x80000,
        /// <summary>
        /// This name and its format twin also appear in UpdateOption with different bits: 0x100000
        /// here and 0x400000 there. Convert between the two types by name, not by numeric cast.
        /// </summary>
        OverwriteContentModifiedAfterUpdate = 0x100000,
        OverwriteFormatModifiedAfterUpdate = 0x200000,
        OnlyContentModifiedAfterUpdate = 0x400000,
        OnlyFormatModifiedAfterUpdate = 0x800000,
        TableCopyRowHeight = 0x1000000,
        TableCopyColumnWidth = 0x2000000
    }
}
