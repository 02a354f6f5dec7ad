/*
 * Presents one cell's contents as a sequence of CellContent objects that can be enumerated or
 * indexed. Each CellContent is created new on every request from the shared cell and a position.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	public sealed partial class CellContentsCollection : IEnumerable<CellContent> {
		Cell m_cell;
		internal CellContentsCollection(Cell cl) { m_cell = cl; }

		public IEnumerator<CellContent> GetEnumerator() {
			return new CellContentsEnumerator(this);
		}
		internal IEnumerator IEnumerableGetEnumerator() {
			return GetEnumerator();
		}
		/// <summary>
		/// The non-generic enumerator goes through the internal helper to the generic one, so both
		/// kinds of loop walk the same sequence.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			return (IEnumerator)this.IEnumerableGetEnumerator();
		}
		public CellContent this[int val] {
			get { 
				// Valid positions are 0 to Count - 1. With Count 3, index 2 returns a new
				// CellContent, while index 3 or -1 throws.
				if (val >= 0 && val < Count) return new CellContent(m_cell, val);
				else throw new ArgumentOutOfRangeException();
			}
		}
	}
}
