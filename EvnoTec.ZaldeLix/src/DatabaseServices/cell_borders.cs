/*
 * Gives a cell range named access to its six grid-line borders. Each CellBorders property creates
 * a new CellBorder that pairs the range with one GridLineType, so reading the same property twice
 * returns two separate objects. CellBorder only records the range and line type.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class CellBorder
    {
        CellRange m_cell;
        GridLineType m_index;

        /// <summary>
        /// Maps by plain numeric cast. The returned margin has the same underlying value as the
        /// grid-line type given, with no lookup.
        /// </summary>
        ZcDb.CellMargin mapGridToMargin(GridLineType index)
        {
            return (ZcDb.CellMargin)index;
        }
        internal CellBorder(CellRange cell, GridLineType index)
        {
            m_index = index;
            m_cell = cell;
        }
    }
    public sealed class CellBorders
    {
        CellRange m_cell;

        internal CellBorders(CellRange cell)
        {
            m_cell = cell;
        }
        public CellBorder Bottom
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.HorizontalBottom);
            }
        }

        /// <summary>
        /// Horizontal and Vertical refer to the inside lines between cells, while Top, Bottom, Left
        /// and Right refer to the outer edges.
        /// </summary>
        public CellBorder Horizontal
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.HorizontalInside);
            }
        }

        public CellBorder Left
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.VerticalLeft);
            }
        }

        public CellBorder Right
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.VerticalRight);
            }
        }

        public CellBorder Top
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.HorizontalTop);
            }
        }

        public CellBorder Vertical
        {
            get
            {
                return new CellBorder(m_cell, GridLineType.VerticalInside);
            }
        }
    }
}
