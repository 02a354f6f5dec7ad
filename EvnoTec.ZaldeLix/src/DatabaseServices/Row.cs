/*
 * Represents one table row as a CellRange across all of its columns.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class Row : CellRange
    {
        internal Row(Table table, int i) :
            base(table, i, 0, i, table.Columns.Count - 1)
        {
        }
    }
}
