/*
 * Holds three integer indexes (item, row and level) in a sequential-layout value type whose field
 * order is fixed as declared. The properties read and write them without range checks, and
 * default(ItemLocator) has all three at zero.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[StructLayout(LayoutKind.Sequential), Wrapper("ZcDbItemLocator")]
    public struct ItemLocator
	{
		private int m_indexItem;
		private int m_indexRow;
		private int m_indexLevel;
		public ItemLocator(int itemIndex, int rowIndex, int levelIndex)
		{
			m_indexItem = itemIndex;
			m_indexRow = rowIndex;
			m_indexLevel = levelIndex;
		}

		public int ItemIndex
		{
			get
			{
				return m_indexItem;
			}
			set
			{
				m_indexItem = value;
			}
		}

		public int RowIndex
		{
			get
			{
				return m_indexRow;
			}
			set
			{
				m_indexRow = value;
			}
		}

		public int LevelIndex
		{
			get
			{
				return m_indexLevel;
			}
			set
			{
				m_indexLevel = value;
			}
		}
	}
}
