namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The start of CellIterator (CellIterator.cs): a new native iterator over the cells of the range.
	internal partial class CellIterator
	{
		private unsafe void InternalReset()
		{
			ReleaseIterator();
			CellRange range = m_cellRange;
			m_pCurrentIter = ZcDbTableIterator.ZcDbTableIterator_new(range.m_table.GetUnmanagedObject(), range.mnTopRow, range.mnLeftColumn, range.mnBottomRow, range.mnRightColumn);
			m_atFirstPosition = true;
		}
	}
}
