/*
 * Classifies table cell content as unknown, text, block or multiple contents.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableCellType
    {
        UnknownCell = 0,
        TextCell = 1,
        BlockCell = 2,
        MultipleContentCell = 3
    }
}
