/*
 * Describes a rectangular block of table cells by its first and last row and column, held in four
 * freely settable ints with no ordering enforced. Equality compares all four bounds, and IsNull
 * marks regions whose first bound lies past its last.
 */
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices 
{
    #pragma warning disable 1591

    public struct TableRegion
    {
		internal int m_minRow;
		internal int m_minCol;
		internal int m_maxRow;
		internal int m_maxCol;

		/// <summary>
		/// Arguments are stored as given, so a first bound larger than its last yields a region
		/// whose IsNull is true.
		/// </summary>
		public TableRegion(int firstRow, int firstColumn, int lastRow, int lastColumn)
		{
			this.m_minRow = firstRow;
			this.m_minCol = firstColumn;
			this.m_maxRow = lastRow;
			this.m_maxCol = lastColumn;
		}

		public bool IsNull
		{
			get
			{
				// True when the range holds no cells, that is when a first bound lies past its last bound.
				// For example, (0,0,0,0) and (0,0,1,1) give false.
				return ((this.m_minRow > this.m_maxRow) || (this.m_minCol > this.m_maxCol));
			}
		}

		public int FirstRow
		{
			get
			{
				return this.m_minRow;
			}
			set
			{
				this.m_minRow = value;
			}
		}

		public int FirstColumn
		{
			get
			{
				return this.m_minCol;
			}
			set
			{
				this.m_minCol = value;
			}
		}

		public int LastRow
		{
			get
			{
				return this.m_maxRow;
			}
			set
			{
				this.m_maxRow = value;
			}
		}

		public int LastColumn
		{
			get
			{
				return this.m_maxCol;
			}
			set
			{
				this.m_maxCol = value;
			}
		}

		public static bool operator == (TableRegion t1, TableRegion t2)
		{
			return ((((t1.m_maxCol == t2.m_maxCol) && (t1.m_maxRow == t2.m_maxRow)) && (t1.m_minCol == t2.m_minCol)) && (t1.m_minRow == t2.m_minRow));
		}

		public static bool operator != (TableRegion t1, TableRegion t2)
		{
			return !( t1 == t2);
		}

		public override int GetHashCode()
		{
			// Packs the bounds in base 100: (1,2,3,4) gives ((4*100+3)*100+1)*100+2 = 4030102.
			// Bounds of 100 or more can make different regions share a hash.
			return ((((this.m_maxCol * 100) + this.m_maxRow) * 100) + this.m_minRow) * 100 + this.m_minCol;
		}
    }

    #pragma warning restore 1591
}
