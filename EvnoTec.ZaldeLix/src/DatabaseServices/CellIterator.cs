/*
 * Walks the cells of a CellRange through a native table iterator and reports each cell as a
 * CellReference holding its row and column. The first MoveNext starts the native iterator and
 * later calls advance it. After each step, the cell's row and column are copied into fields that
 * Current reads. Dispose deletes and frees the native iterator and clears the pointer, so MoveNext
 * then returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal partial class CellIterator : IEnumerator<CellReference> {
		protected virtual unsafe void Dispose(bool disposing) {
			if (disposing) {
				ReleaseIterator();
			}
		}
		/// <summary>
		/// Stays true until the first MoveNext, which must call start on the native iterator rather
		/// than next.
		/// </summary>
		bool m_atFirstPosition;
		int i_row;
		int i_col;
		CellRange m_cellRange;
		/// <summary>
		/// Points to the native iterator that this object owns. It is null once released.
		/// </summary>
		unsafe ZcDbTableIterator *m_pCurrentIter;

		internal unsafe CellIterator(CellRange cellRange) {
			m_pCurrentIter=null;
			m_cellRange = cellRange;
			InternalReset();
		}

		internal CellReference InternalGet()
		{
			// Builds a new value from the last copied row and column. Before the first successful
			// MoveNext, those fields keep whatever they already held.
			CellReference crt = new CellReference();
			crt.Column = this.i_col;
			crt.Row = this.i_row;
			return crt;
		}
		
		/// <summary>
		/// True only when the range is a single Cell rather than a larger range.
		/// </summary>
		internal bool TheRangeIsCell() {
			return m_cellRange as Cell != null;
		}

		private unsafe void ReleaseIterator()
		{
			ZcDbTableIterator *ptr = this.m_pCurrentIter;
			if (ptr != null) {
				ZcDbTableIterator *ptr2 = ptr;
				ZcDbTableIterator.ZcDbTableIterator_delete(ptr2);
				// The native object is deleted first, then its memory is freed. Nulling the
				// pointer makes a second release do nothing.
				ZaldeLix.Runtime.Interop.EventModuleHolder.delete((void *)ptr2, 8uL);
				this.m_pCurrentIter = null;
			}
		}

		public virtual unsafe bool MoveNext() {
			ZcDbTableIterator *ptr = this.m_pCurrentIter;
			if (ptr == null) {
				return false;
			}
			if (this.m_atFirstPosition) {
				ZcDbTableIterator.ZcDbTableIterator_start(ptr);
				this.m_atFirstPosition = false;
			} else {
				ZcDbTableIterator.ZcDbTableIterator_next(ptr);
			}

			// Done is checked after start as well as after next, so a range with no cells yields
			// no element.
			if (ZcDbTableIterator.ZcDbTableIterator_done(this.m_pCurrentIter)) {
				return false;
			}
			// The row and column fields that Current reads follow the native iterator's cell.
			int row = 0, column = 0;
			Module1.TableIteratorGetCell(ptr, &row, &column);
			this.i_row = row;
			this.i_col = column;
			return true;
		}

		public virtual void Reset() {
			InternalReset();
		}

		public virtual CellReference Current {
			get { return InternalGet(); }
		}

		object IEnumerator.Current {
			get { return InternalGet(); }
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
