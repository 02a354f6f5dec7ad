/*
 * Holds a cell together with an index into that cell's contents, both fixed at construction.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public class CellContent
    {
        Cell m_cell;
        int m_index;

        internal CellContent(Cell cell, int index)
        {
            m_cell = cell;
            m_index = index;
        }
    }
}
