/*
 * Represents one table column as a CellRange from row 0 to the table's last row at construction.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [System.Reflection.DefaultMember("Item")]
    public sealed class Column : CellRange
    {
        internal Column(Table table, int i) :
            base(table, 0, i, table.Rows.Count - 1, i)
        {
            
        }
    }
}
